/*
 * Gives each entity type a single root property descriptor, reached through a static property of
 * the outer class that returns the `Instance` field of a matching nested descriptor class. Every
 * nested class derives from the business-object base descriptor and builds its root instance with
 * the protected `Type` constructor. Each class wraps the inherited `Get(name)` in named read-only
 * accessors, so callers pick properties by member rather than by string. Accessors for a single
 * related entity call `Get<T>` with that entity's nested descriptor type, so typed chains such as
 * `QuanebexInventoryReceipt.QuanebexReceipt.ReceiveTime` compile across entities. Scalar and
 * collection accessors return a plain `AdaptedPropertyDescriptor`, which ends the typed chain. The
 * nested classes keep no state of their own beyond the static `Instance`; all lookup behaviour
 * comes from the base descriptor.
 */
using System;
using System.ComponentModel;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  /// <summary>
  /// Provides strongly typed read-only property descriptor data for DevForce object model classes.
  /// </summary>
  public static class EntityPropertyDescriptors {
    /// <summary>
    /// Returns whatever `ConsignmentCategoryPropertyDescriptor.Instance` holds. That static field
    /// is initialized no later than its first read, from `typeof(ConsignmentCategory)`. Every call
    /// therefore yields the same shared root object, and callers need not build descriptors
    /// themselves.
    /// </summary>
    public static EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor ConsignmentCategory {
      get { return EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Pass-through to the shared root for `ErtsInventoryStatus`. Besides scalar members, the
    /// returned descriptor offers a typed `QuanebexInventory` step, so
    /// `EntityPropertyDescriptors.ErtsInventoryStatus.QuanebexInventory.FlightNumber` type-checks
    /// end to end.
    /// </summary>
    public static EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor ErtsInventoryStatus {
      get { return EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for the common base descriptor. Its class declares no accessors, so this descriptor
    /// offers only what `AdaptedPropertyDescriptor` itself provides.
    /// </summary>
    public static EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor QuanebexBusinessObjectBase {
      get { return EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for the widest descriptor here and the hub of typed navigation. Receipt lines, release
    /// notes, removals and status descriptors each reach `QuanebexInventoryPropertyDescriptor`
    /// directly through `Get&lt;T&gt;`. Releases reach it only through their receipt line or
    /// release note.
    /// </summary>
    public static EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor QuanebexInventory {
      get { return EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for receipt lines, the one descriptor here with typed steps to three others: inventory,
    /// receipt and warehouse location.
    /// </summary>
    public static EntityPropertyDescriptors.QuanebexInventoryReceiptPropertyDescriptor QuanebexInventoryReceipt {
      get { return EntityPropertyDescriptors.QuanebexInventoryReceiptPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for releases. Its typed steps go to a receipt line and a release note, not directly to
    /// an inventory.
    /// </summary>
    public static EntityPropertyDescriptors.QuanebexInventoryReleasePropertyDescriptor QuanebexInventoryRelease {
      get { return EntityPropertyDescriptors.QuanebexInventoryReleasePropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for receipts. Its class has no `Get&lt;T&gt;` accessor, so every chain started here
    /// ends after one member.
    /// </summary>
    public static EntityPropertyDescriptors.QuanebexReceiptPropertyDescriptor QuanebexReceipt {
      get { return EntityPropertyDescriptors.QuanebexReceiptPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.QuanebexReleaseNotePropertyDescriptor QuanebexReleaseNote {
      get { return EntityPropertyDescriptors.QuanebexReleaseNotePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.QuanebexWarehouseLocationPropertyDescriptor QuanebexWarehouseLocation {
      get { return EntityPropertyDescriptors.QuanebexWarehouseLocationPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for inter-shed removals, which can step by type to both an inventory and a shed.
    /// </summary>
    public static EntityPropertyDescriptors.InterShedRemovalPropertyDescriptor InterShedRemoval {
      get { return EntityPropertyDescriptors.InterShedRemovalPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for the list view. Every accessor in its class uses plain `Get`, so no typed navigation
    /// starts from it.
    /// </summary>
    public static EntityPropertyDescriptors.ListErtsInventoryViewPropertyDescriptor ListErtsInventoryView {
      get { return EntityPropertyDescriptors.ListErtsInventoryViewPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Root for sheds. The same descriptor type is also reached from `InterShedRemoval.Shed` and
    /// `QuanebexInventory.PreviousShed`, each time through `Get&lt;ShedPropertyDescriptor&gt;` with
    /// its own path name.
    /// </summary>
    public static EntityPropertyDescriptors.ShedPropertyDescriptor Shed {
      get { return EntityPropertyDescriptors.ShedPropertyDescriptor.Instance; }
    }

    #region ConsignmentCategoryPropertyDescriptor nested class

    /// <summary>
    /// Descriptor for consignment categories with three scalar members. Besides its root, it is
    /// reached from `QuanebexInventory.ConsignmentCategory` through `Get&lt;T&gt;`.
    /// </summary>
    public class ConsignmentCategoryPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      /// <summary>
      /// Path form: hands the parent descriptor and path string to the base unchanged, describing a
      /// property reached from a parent instead of a root type. This is the only public
      /// constructor, so code outside the hierarchy can build a nested descriptor but not a root
      /// one.
      /// </summary>
      public ConsignmentCategoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      /// <summary>
      /// Root form, used by the `Instance` initializer below and open to subclasses.
      /// `pComponentType` is the entity class whose properties the accessors name.
      /// </summary>
      protected ConsignmentCategoryPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      /// <summary>
      /// In `typeof`, C# name lookup considers only types, so `ConsignmentCategory` binds to the
      /// entity class and not to the outer static property of the same name. No accessor getter in
      /// this class runs while `Instance` is built; each `Get` call happens only when its property
      /// is read.
      /// </summary>
      internal static EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor Instance =
        new EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor(typeof (ConsignmentCategory));

      /// <summary>
      /// `Get` receives the string literal, not the C# member name. Renaming the accessor leaves
      /// the lookup unchanged, while editing the literal changes which property is described.
      /// </summary>
      public AdaptedPropertyDescriptor ConsignmentCategoryID {
        get { return Get("ConsignmentCategoryID"); }
      }

      public AdaptedPropertyDescriptor CategoryDescription {
        get { return Get("CategoryDescription"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }
    }

    #endregion

    #region ErtsInventoryStatusPropertyDescriptor nested class

    /// <summary>
    /// Descriptor for status records, with scalar members, one typed step to an inventory and one
    /// untyped collection member.
    /// </summary>
    public class ErtsInventoryStatusPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public ErtsInventoryStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected ErtsInventoryStatusPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      /// <summary>
      /// Same root pattern as the other classes: one shared instance built from the entity type.
      /// </summary>
      internal static EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor Instance =
        new EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor(typeof (ErtsInventoryStatus));

      public AdaptedPropertyDescriptor ErtsInventoryStatusID {
        get { return Get("ErtsInventoryStatusID"); }
      }

      /// <summary>
      /// The member carries a trailing underscore but passes `"Description"` to `Get`. The
      /// underscore only keeps the C# name apart from any member called `Description`, and the
      /// described property is still `"Description"`.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get { return Get("Description"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      /// <summary>
      /// `Get&lt;T&gt;` returns a `QuanebexInventoryPropertyDescriptor`, so that class's accessors
      /// become available for chaining. The types form a cycle here:
      /// `QuanebexInventory.ErtsInventoryStatus.QuanebexInventory` compiles. Each hop is a separate
      /// getter call made only when read, so nothing in this file walks the cycle on its own.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor QuanebexInventory {
        get { return Get<EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor>("QuanebexInventory"); }
      }

      /// <summary>
      /// Plural member read through plain `Get`, so it returns an untyped descriptor. Members of
      /// the related entity cannot be chained from it in this file.
      /// </summary>
      public AdaptedPropertyDescriptor QuanebexInventories {
        get { return Get("QuanebexInventories"); }
      }
    }

    #endregion

    #region QuanebexBusinessObjectBasePropertyDescriptor nested class

    /// <summary>
    /// Common base for every nested descriptor. Both constructors are protected, so only derived
    /// descriptors and its own `Instance` initializer can create one. It adds no accessors and only
    /// fixes the shared base type.
    /// </summary>
    public class QuanebexBusinessObjectBasePropertyDescriptor : AdaptedPropertyDescriptor {
      /// <summary>
      /// Passes the parent descriptor and path straight to `AdaptedPropertyDescriptor`. Derived
      /// classes reach this through their public path constructors.
      /// </summary>
      protected QuanebexBusinessObjectBasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      /// <summary>
      /// Type form, reached through the derived classes' protected type constructors and through
      /// `Instance` below.
      /// </summary>
      protected QuanebexBusinessObjectBasePropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      /// <summary>
      /// Each derived class declares its own static `Instance`, which hides this one. So
      /// `X.Instance` always names `X`'s own field, and this field is read only through this
      /// class's name or the outer `QuanebexBusinessObjectBase` property.
      /// </summary>
      internal static EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor Instance =
        new EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor(typeof (QuanebexBusinessObjectBase));
    }

    #endregion

    #region QuanebexInventoryPropertyDescriptor nested class

    /// <summary>
    /// Inventory descriptor. Scalar accessors come first, followed by typed steps (parent
    /// inventory, category, removal, two status links, previous shed) and untyped collection
    /// members.
    /// </summary>
    public class QuanebexInventoryPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public QuanebexInventoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected QuanebexInventoryPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      /// <summary>
      /// Root instance built from `typeof(QuanebexInventory)`. The same class also serves every
      /// nested inventory path created through `Get&lt;QuanebexInventoryPropertyDescriptor&gt;`.
      /// </summary>
      internal static EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor Instance =
        new EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor(typeof (QuanebexInventory));

      public AdaptedPropertyDescriptor QuanebexInventoryID {
        get { return Get("QuanebexInventoryID"); }
      }

      /// <summary>
      /// Scalar key member for the parent link. The typed step to the parent record is the separate
      /// `ParentQuanebexInventory` member, which uses its own literal.
      /// </summary>
      public AdaptedPropertyDescriptor ParentQuanebexInventoryID {
        get { return Get("ParentQuanebexInventoryID"); }
      }

      public AdaptedPropertyDescriptor OriginLocationID {
        get { return Get("OriginLocationID"); }
      }

      public AdaptedPropertyDescriptor DestinationLocationID {
        get { return Get("DestinationLocationID"); }
      }

      public AdaptedPropertyDescriptor BadgeID {
        get { return Get("BadgeID"); }
      }

      public AdaptedPropertyDescriptor SdcCodeID {
        get { return Get("SdcCodeID"); }
      }

      public AdaptedPropertyDescriptor CarrierID {
        get { return Get("CarrierID"); }
      }

      public AdaptedPropertyDescriptor NominatedAgentID {
        get { return Get("NominatedAgentID"); }
      }

      public AdaptedPropertyDescriptor CustomsStatusID {
        get { return Get("CustomsStatusID"); }
      }

      public AdaptedPropertyDescriptor QuanebexInventoryStatusID {
        get { return Get("QuanebexInventoryStatusID"); }
      }

      public AdaptedPropertyDescriptor BorderTransportModeID {
        get { return Get("BorderTransportModeID"); }
      }

      public AdaptedPropertyDescriptor ConsignmentCategoryID {
        get { return Get("ConsignmentCategoryID"); }
      }

      public AdaptedPropertyDescriptor ConsignmentStateID {
        get { return Get("ConsignmentStateID"); }
      }

      /// <summary>
      /// Spelled with `Id` rather than the `ID` used by most members here. The literal is passed as
      /// written, so changing its casing to match changes the lookup string.
      /// </summary>
      public AdaptedPropertyDescriptor PreviousShedId {
        get { return Get("PreviousShedId"); }
      }

      public AdaptedPropertyDescriptor AirWaybillPrefix {
        get { return Get("AirWaybillPrefix"); }
      }

      public AdaptedPropertyDescriptor AirWaybillMaster {
        get { return Get("AirWaybillMaster"); }
      }

      public AdaptedPropertyDescriptor AirWaybillHouse {
        get { return Get("AirWaybillHouse"); }
      }

      public AdaptedPropertyDescriptor AirWaybillSplitReference {
        get { return Get("AirWaybillSplitReference"); }
      }

      public AdaptedPropertyDescriptor PiecesExpected {
        get { return Get("PiecesExpected"); }
      }

      public AdaptedPropertyDescriptor PiecesReceived {
        get { return Get("PiecesReceived"); }
      }

      public AdaptedPropertyDescriptor GrossWeight {
        get { return Get("GrossWeight"); }
      }

      public AdaptedPropertyDescriptor FlightNumber {
        get { return Get("FlightNumber"); }
      }

      public AdaptedPropertyDescriptor FlightDate {
        get { return Get("FlightDate"); }
      }

      public AdaptedPropertyDescriptor GoodsDescription {
        get { return Get("GoodsDescription"); }
      }

      public AdaptedPropertyDescriptor ConsolReference {
        get { return Get("ConsolReference"); }
      }

      public AdaptedPropertyDescriptor ReleaseNoteComments {
        get { return Get("ReleaseNoteComments"); }
      }

      public AdaptedPropertyDescriptor PackagesAndMarks {
        get { return Get("PackagesAndMarks"); }
      }

      public AdaptedPropertyDescriptor Status1Set {
        get { return Get("Status1Set"); }
      }

      public AdaptedPropertyDescriptor OldStatus1Set {
        get { return Get("OldStatus1Set"); }
      }

      public AdaptedPropertyDescriptor Status2Set {
        get { return Get("Status2Set"); }
      }

      public AdaptedPropertyDescriptor IsPreArrival {
        get { return Get("IsPreArrival"); }
      }

      public AdaptedPropertyDescriptor CustomsSummaryText {
        get { return Get("CustomsSummaryText"); }
      }

      public AdaptedPropertyDescriptor CustomsSummaryTime {
        get { return Get("CustomsSummaryTime"); }
      }

      public AdaptedPropertyDescriptor AgentReference {
        get { return Get("AgentReference"); }
      }

      public AdaptedPropertyDescriptor NominatedAgentSet {
        get { return Get("NominatedAgentSet"); }
      }

      public AdaptedPropertyDescriptor LastSplitReference {
        get { return Get("LastSplitReference"); }
      }

      public AdaptedPropertyDescriptor FrcTransmissionRequired {
        get { return Get("FrcTransmissionRequired"); }
      }

      public AdaptedPropertyDescriptor DataModified {
        get { return Get("DataModified"); }
      }

      public AdaptedPropertyDescriptor PiecesDelivered {
        get { return Get("PiecesDelivered"); }
      }

      public AdaptedPropertyDescriptor Finalised {
        get { return Get("Finalised"); }
      }

      public AdaptedPropertyDescriptor FinalisationNotes {
        get { return Get("FinalisationNotes"); }
      }

      public AdaptedPropertyDescriptor P5ArrivalDate {
        get { return Get("P5ArrivalDate"); }
      }

      public AdaptedPropertyDescriptor IsRecordDeleted {
        get { return Get("IsRecordDeleted"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor MovementReferenceNumber {
        get { return Get("MovementReferenceNumber"); }
      }

      public AdaptedPropertyDescriptor ExternalReference {
        get { return Get("ExternalReference"); }
      }

      /// <summary>
      /// Self-referential step returning this same descriptor type. For example,
      /// `EntityPropertyDescriptors.QuanebexInventory.ParentQuanebexInventory.ParentQuanebexInventory.FlightNumber`
      /// compiles, and its depth is limited only by how many steps the caller writes.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor ParentQuanebexInventory {
        get { return Get<EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor>("ParentQuanebexInventory"); }
      }

      /// <summary>
      /// Untyped member, so no typed accessors follow it.
      /// </summary>
      public AdaptedPropertyDescriptor SubordinateRecords {
        get { return Get("SubordinateRecords"); }
      }
			/// <summary>
			/// Typed step to the category descriptor, which sits alongside the scalar
			/// `ConsignmentCategoryID` member above.
			/// </summary>
			public EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor ConsignmentCategory {
				get { return Get<EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor>("ConsignmentCategory"); }
			}

      /// <summary>
      /// Both this and the member below are plural and read through plain `Get`. Typed access in
      /// the other direction comes from `QuanebexReleaseNote.QuanebexInventory` and
      /// `QuanebexInventoryReceipt.QuanebexInventory`.
      /// </summary>
      public AdaptedPropertyDescriptor QuanebexReleaseNotes {
        get { return Get("QuanebexReleaseNotes"); }
      }

      public AdaptedPropertyDescriptor QuanebexInventoryReceipts {
        get { return Get("QuanebexInventoryReceipts"); }
      }

			/// <summary>
			/// Typed step to the removal descriptor. Its own `QuanebexInventory` member leads back
			/// here, forming another type-level cycle.
			/// </summary>
			public EntityPropertyDescriptors.InterShedRemovalPropertyDescriptor InterShedRemoval {
				get { return Get<EntityPropertyDescriptors.InterShedRemovalPropertyDescriptor>("InterShedRemoval"); }
			}
			/// <summary>
			/// This accessor and the next both return `ErtsInventoryStatusPropertyDescriptor` but
			/// pass different literals. Unlike `Description_`, the `_1` suffix of the next one is
			/// part of the string handed to `Get`.
			/// </summary>
			public EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor ErtsInventoryStatus {
				get { return Get<EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor>("ErtsInventoryStatus"); }
			}
			/// <summary>
			/// Passes `"ErtsInventoryStatus_1"` exactly, so this describes a property separate from
			/// the one above, though the target descriptor type is the same.
			/// </summary>
			public EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor ErtsInventoryStatus_1 {
				get { return Get<EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor>("ErtsInventoryStatus_1"); }
			}
			/// <summary>
			/// Typed step to a shed. Its scalar counterpart is `PreviousShedId`, and the reverse
			/// member `ShedPropertyDescriptor.QuanebexInventories` is untyped.
			/// </summary>
			public EntityPropertyDescriptors.ShedPropertyDescriptor PreviousShed {
				get { return Get<EntityPropertyDescriptors.ShedPropertyDescriptor>("PreviousShed"); }
			}
    }

    #endregion

    #region QuanebexInventoryReceiptPropertyDescriptor nested class

    /// <summary>
    /// Receipt-line descriptor: scalar key members plus typed steps to an inventory, a receipt and
    /// a warehouse location, and one untyped collection of releases.
    /// </summary>
    public class QuanebexInventoryReceiptPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public QuanebexInventoryReceiptPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected QuanebexInventoryReceiptPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      internal static EntityPropertyDescriptors.QuanebexInventoryReceiptPropertyDescriptor Instance =
        new EntityPropertyDescriptors.QuanebexInventoryReceiptPropertyDescriptor(typeof (QuanebexInventoryReceipt));

      public AdaptedPropertyDescriptor QuanebexInventoryReceiptID {
        get { return Get("QuanebexInventoryReceiptID"); }
      }

      public AdaptedPropertyDescriptor QuanebexReceiptID {
        get { return Get("QuanebexReceiptID"); }
      }

      public AdaptedPropertyDescriptor QuanebexInventoryID {
        get { return Get("QuanebexInventoryID"); }
      }

      public AdaptedPropertyDescriptor QuanebexWarehouseLocationID {
        get { return Get("QuanebexWarehouseLocationID"); }
      }

      public AdaptedPropertyDescriptor PiecesReceived {
        get { return Get("PiecesReceived"); }
      }

      public AdaptedPropertyDescriptor WarehouseLocationReference {
        get { return Get("WarehouseLocationReference"); }
      }

      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Typed step to the inventory descriptor, so
      /// `QuanebexInventoryReceipt.QuanebexInventory.AirWaybillMaster` type-checks.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor QuanebexInventory {
        get { return Get<EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor>("QuanebexInventory"); }
      }

      /// <summary>
      /// Untyped collection member. The typed direction exists only from the release side, through
      /// `QuanebexInventoryRelease.QuanebexInventoryReceipt`.
      /// </summary>
      public AdaptedPropertyDescriptor QuanebexInventoryReleases {
        get { return Get("QuanebexInventoryReleases"); }
      }

      /// <summary>
      /// Typed step to the receipt descriptor. Since that class has no typed members, a chain such
      /// as `QuanebexInventoryReceipt.QuanebexReceipt.ReceiveTime` ends at its scalar member.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexReceiptPropertyDescriptor QuanebexReceipt {
        get { return Get<EntityPropertyDescriptors.QuanebexReceiptPropertyDescriptor>("QuanebexReceipt"); }
      }

      /// <summary>
      /// Typed step to the warehouse location descriptor, whose own `QuanebexInventoryReceipts`
      /// member back to this type is untyped.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexWarehouseLocationPropertyDescriptor QuanebexWarehouseLocation {
        get { return Get<EntityPropertyDescriptors.QuanebexWarehouseLocationPropertyDescriptor>("QuanebexWarehouseLocation"); }
      }
    }

    #endregion

    #region QuanebexInventoryReleasePropertyDescriptor nested class

    /// <summary>
    /// Release descriptor with two typed steps. To reach inventory members, a caller goes through
    /// one of them, e.g.
    /// `QuanebexInventoryRelease.QuanebexReleaseNote.QuanebexInventory.FlightNumber`.
    /// </summary>
    public class QuanebexInventoryReleasePropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public QuanebexInventoryReleasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected QuanebexInventoryReleasePropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      internal static EntityPropertyDescriptors.QuanebexInventoryReleasePropertyDescriptor Instance =
        new EntityPropertyDescriptors.QuanebexInventoryReleasePropertyDescriptor(typeof (QuanebexInventoryRelease));

      public AdaptedPropertyDescriptor QuanebexInventoryReleaseID {
        get { return Get("QuanebexInventoryReleaseID"); }
      }

      public AdaptedPropertyDescriptor QuanebexReleaseNoteID {
        get { return Get("QuanebexReleaseNoteID"); }
      }

      public AdaptedPropertyDescriptor QuanebexInventoryReceiptID {
        get { return Get("QuanebexInventoryReceiptID"); }
      }

      public AdaptedPropertyDescriptor PiecesDelivered {
        get { return Get("PiecesDelivered"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Typed step to a receipt line. From there a chain can continue to the inventory, receipt or
      /// warehouse location descriptors.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexInventoryReceiptPropertyDescriptor QuanebexInventoryReceipt {
        get { return Get<EntityPropertyDescriptors.QuanebexInventoryReceiptPropertyDescriptor>("QuanebexInventoryReceipt"); }
      }

      /// <summary>
      /// Typed step to a release note, which can in turn step by type to an inventory.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexReleaseNotePropertyDescriptor QuanebexReleaseNote {
        get { return Get<EntityPropertyDescriptors.QuanebexReleaseNotePropertyDescriptor>("QuanebexReleaseNote"); }
      }
    }

    #endregion

    #region QuanebexReceiptPropertyDescriptor nested class

    /// <summary>
    /// Receipt descriptor: scalar members and one untyped collection, with no `Get&lt;T&gt;`
    /// accessor anywhere in the class.
    /// </summary>
    public class QuanebexReceiptPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public QuanebexReceiptPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected QuanebexReceiptPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      internal static EntityPropertyDescriptors.QuanebexReceiptPropertyDescriptor Instance =
        new EntityPropertyDescriptors.QuanebexReceiptPropertyDescriptor(typeof (QuanebexReceipt));

      public AdaptedPropertyDescriptor QuanebexReceiptID {
        get { return Get("QuanebexReceiptID"); }
      }

      public AdaptedPropertyDescriptor BadgeID {
        get { return Get("BadgeID"); }
      }

      public AdaptedPropertyDescriptor Reference {
        get { return Get("Reference"); }
      }

      public AdaptedPropertyDescriptor ReceivedBy {
        get { return Get("ReceivedBy"); }
      }

      public AdaptedPropertyDescriptor ReceiveTime {
        get { return Get("ReceiveTime"); }
      }

      public AdaptedPropertyDescriptor Notes {
        get { return Get("Notes"); }
      }

      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Untyped, so receipt lines cannot be chained by type from here. The typed direction is
      /// `QuanebexInventoryReceipt.QuanebexReceipt`.
      /// </summary>
      public AdaptedPropertyDescriptor QuanebexInventoryReceipts {
        get { return Get("QuanebexInventoryReceipts"); }
      }
    }

    #endregion

    #region QuanebexReleaseNotePropertyDescriptor nested class

    /// <summary>
    /// Release-note descriptor: scalar members, a typed step to an inventory and an untyped release
    /// collection.
    /// </summary>
    public class QuanebexReleaseNotePropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public QuanebexReleaseNotePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected QuanebexReleaseNotePropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      internal static EntityPropertyDescriptors.QuanebexReleaseNotePropertyDescriptor Instance =
        new EntityPropertyDescriptors.QuanebexReleaseNotePropertyDescriptor(typeof (QuanebexReleaseNote));

      public AdaptedPropertyDescriptor QuanebexReleaseNoteID {
        get { return Get("QuanebexReleaseNoteID"); }
      }

      public AdaptedPropertyDescriptor QuanebexInventoryID {
        get { return Get("QuanebexInventoryID"); }
      }

      /// <summary>
      /// Scalar member with no typed counterpart in this class, so nothing chains from it by type.
      /// </summary>
      public AdaptedPropertyDescriptor QuanebexDeliveryID {
        get { return Get("QuanebexDeliveryID"); }
      }

      public AdaptedPropertyDescriptor Reference {
        get { return Get("Reference"); }
      }

      public AdaptedPropertyDescriptor PrintedOn {
        get { return Get("PrintedOn"); }
      }

      public AdaptedPropertyDescriptor HasBeenPrinted {
        get { return Get("HasBeenPrinted"); }
      }

      public AdaptedPropertyDescriptor IsAutoGenerated {
        get { return Get("IsAutoGenerated"); }
      }

      public AdaptedPropertyDescriptor IsPartRelease {
        get { return Get("IsPartRelease"); }
      }

      public AdaptedPropertyDescriptor ReleaseStatus {
        get { return Get("ReleaseStatus"); }
      }

      public AdaptedPropertyDescriptor Comments {
        get { return Get("Comments"); }
      }

      public AdaptedPropertyDescriptor AgentsReference {
        get { return Get("AgentsReference"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Typed step back to the inventory descriptor; the inventory side reaches notes only through
      /// its untyped `QuanebexReleaseNotes`.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor QuanebexInventory {
        get { return Get<EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor>("QuanebexInventory"); }
      }

      /// <summary>
      /// Untyped collection. Releases step back to notes by type through
      /// `QuanebexInventoryRelease.QuanebexReleaseNote`.
      /// </summary>
      public AdaptedPropertyDescriptor QuanebexInventoryReleases {
        get { return Get("QuanebexInventoryReleases"); }
      }
    }

    #endregion

    #region QuanebexWarehouseLocationPropertyDescriptor nested class

    /// <summary>
    /// Warehouse-location descriptor: scalar members plus one untyped collection of receipt lines.
    /// </summary>
    public class QuanebexWarehouseLocationPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public QuanebexWarehouseLocationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected QuanebexWarehouseLocationPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      internal static EntityPropertyDescriptors.QuanebexWarehouseLocationPropertyDescriptor Instance =
        new EntityPropertyDescriptors.QuanebexWarehouseLocationPropertyDescriptor(typeof (QuanebexWarehouseLocation));

      public AdaptedPropertyDescriptor QuanebexWarehouseLocationID {
        get { return Get("QuanebexWarehouseLocationID"); }
      }

      public AdaptedPropertyDescriptor BadgeID {
        get { return Get("BadgeID"); }
      }

      public AdaptedPropertyDescriptor Location {
        get { return Get("Location"); }
      }

      /// <summary>
      /// Same convention as the status class: the C# name ends in `_` while `Get` receives
      /// `"Description"`.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get { return Get("Description"); }
      }

      public AdaptedPropertyDescriptor IsActive {
        get { return Get("IsActive"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor QuanebexInventoryReceipts {
        get { return Get("QuanebexInventoryReceipts"); }
      }
    }

    #endregion

    #region InterShedRemovalPropertyDescriptor nested class

    /// <summary>
    /// Removal descriptor whose typed steps go to both the inventory and the shed descriptors.
    /// </summary>
    public class InterShedRemovalPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public InterShedRemovalPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected InterShedRemovalPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      internal static EntityPropertyDescriptors.InterShedRemovalPropertyDescriptor Instance =
        new EntityPropertyDescriptors.InterShedRemovalPropertyDescriptor(typeof (InterShedRemoval));

      /// <summary>
      /// This class spells its key members `Id` and `QuanebexInventoryId`, unlike the `ID` casing
      /// used by most other classes. The literals go to `Get` as written.
      /// </summary>
      public AdaptedPropertyDescriptor Id {
        get { return Get("Id"); }
      }

      public AdaptedPropertyDescriptor QuanebexInventoryId {
        get { return Get("QuanebexInventoryId"); }
      }

      public AdaptedPropertyDescriptor ShedId {
        get { return Get("ShedId"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Typed step to the inventory, closing the cycle with `QuanebexInventory.InterShedRemoval`.
      /// </summary>
      public EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor QuanebexInventory {
        get { return Get<EntityPropertyDescriptors.QuanebexInventoryPropertyDescriptor>("QuanebexInventory"); }
      }

      /// <summary>
      /// Typed step to the shed; the reverse `ShedPropertyDescriptor.InterShedRemovals` is untyped.
      /// </summary>
      public EntityPropertyDescriptors.ShedPropertyDescriptor Shed {
        get { return Get<EntityPropertyDescriptors.ShedPropertyDescriptor>("Shed"); }
      }
    }

    #endregion

    #region ListErtsInventoryViewPropertyDescriptor nested class

    /// <summary>
    /// List-view descriptor holding the largest flat set of members. All of them use plain `Get`,
    /// so every chain from it stops after one member.
    /// </summary>
    public class ListErtsInventoryViewPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public ListErtsInventoryViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected ListErtsInventoryViewPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      internal static EntityPropertyDescriptors.ListErtsInventoryViewPropertyDescriptor Instance =
        new EntityPropertyDescriptors.ListErtsInventoryViewPropertyDescriptor(typeof (ListErtsInventoryView));

      /// <summary>
      /// Key member named `ErtsInventoryID`, distinct from the `QuanebexInventoryID` used by the
      /// inventory descriptor. Each literal is looked up as written.
      /// </summary>
      public AdaptedPropertyDescriptor ErtsInventoryID {
        get { return Get("ErtsInventoryID"); }
      }

      public AdaptedPropertyDescriptor AirWaybillPrefix {
        get { return Get("AirWaybillPrefix"); }
      }

      public AdaptedPropertyDescriptor AirWaybillMaster {
        get { return Get("AirWaybillMaster"); }
      }

      public AdaptedPropertyDescriptor AirWaybillHouse {
        get { return Get("AirWaybillHouse"); }
      }

      public AdaptedPropertyDescriptor AirWaybillSplitReference {
        get { return Get("AirWaybillSplitReference"); }
      }

      public AdaptedPropertyDescriptor PiecesExpected {
        get { return Get("PiecesExpected"); }
      }

      public AdaptedPropertyDescriptor PiecesReceived {
        get { return Get("PiecesReceived"); }
      }

      public AdaptedPropertyDescriptor GrossWeight {
        get { return Get("GrossWeight"); }
      }

      public AdaptedPropertyDescriptor PiecesDelivered {
        get { return Get("PiecesDelivered"); }
      }

      public AdaptedPropertyDescriptor FlightNumber {
        get { return Get("FlightNumber"); }
      }

      public AdaptedPropertyDescriptor FlightDate {
        get { return Get("FlightDate"); }
      }

      public AdaptedPropertyDescriptor CarrierID {
        get { return Get("CarrierID"); }
      }

      public AdaptedPropertyDescriptor GoodsDescription {
        get { return Get("GoodsDescription"); }
      }

      public AdaptedPropertyDescriptor SdcCodeID {
        get { return Get("SdcCodeID"); }
      }

      public AdaptedPropertyDescriptor PackagesAndMarks {
        get { return Get("PackagesAndMarks"); }
      }

      public AdaptedPropertyDescriptor CustomsStatusID {
        get { return Get("CustomsStatusID"); }
      }

      public AdaptedPropertyDescriptor ErtsInventoryStatusID {
        get { return Get("ErtsInventoryStatusID"); }
      }

      /// <summary>
      /// Here `ErtsInventoryStatus` goes through plain `Get` and returns an untyped descriptor.
      /// `QuanebexInventory.ErtsInventoryStatus` instead returns the typed status descriptor, so
      /// `Description_` is available only along that route.
      /// </summary>
      public AdaptedPropertyDescriptor ErtsInventoryStatus {
        get { return Get("ErtsInventoryStatus"); }
      }

      public AdaptedPropertyDescriptor OriginLocationID {
        get { return Get("OriginLocationID"); }
      }

      public AdaptedPropertyDescriptor CustomsSummaryText {
        get { return Get("CustomsSummaryText"); }
      }

      public AdaptedPropertyDescriptor CustomsSummaryTime {
        get { return Get("CustomsSummaryTime"); }
      }

      public AdaptedPropertyDescriptor ConsignmentCategoryID {
        get { return Get("ConsignmentCategoryID"); }
      }

      public AdaptedPropertyDescriptor Status1Set {
        get { return Get("Status1Set"); }
      }

      public AdaptedPropertyDescriptor Status2Set {
        get { return Get("Status2Set"); }
      }

      public AdaptedPropertyDescriptor NominatedAgentSet {
        get { return Get("NominatedAgentSet"); }
      }

      public AdaptedPropertyDescriptor IsPreArrival {
        get { return Get("IsPreArrival"); }
      }

      public AdaptedPropertyDescriptor Finalised {
        get { return Get("Finalised"); }
      }

      /// <summary>
      /// This and `IsDeleted` below are separate literals, each its own member, and are not aliases
      /// in this file.
      /// </summary>
      public AdaptedPropertyDescriptor IsRecordDeleted {
        get { return Get("IsRecordDeleted"); }
      }

      public AdaptedPropertyDescriptor IsDeleted {
        get { return Get("IsDeleted"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor AgentReference {
        get { return Get("AgentReference"); }
      }

      public AdaptedPropertyDescriptor DestinationLocationID {
        get { return Get("DestinationLocationID"); }
      }

      public AdaptedPropertyDescriptor NominatedAgentID {
        get { return Get("NominatedAgentID"); }
      }

      public AdaptedPropertyDescriptor DestinationUnLocationID {
        get { return Get("DestinationUnLocationID"); }
      }

      public AdaptedPropertyDescriptor OriginUnLocationID {
        get { return Get("OriginUnLocationID"); }
      }

      public AdaptedPropertyDescriptor ConsignmentStateID {
        get { return Get("ConsignmentStateID"); }
      }

      public AdaptedPropertyDescriptor ConsolReference {
        get { return Get("ConsolReference"); }
      }

      public AdaptedPropertyDescriptor Location {
        get { return Get("Location"); }
      }

      /// <summary>
      /// A flat member for the category's description, so the list view exposes it without a typed
      /// step to the category descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor ConsignmentCategoryDescription {
        get { return Get("ConsignmentCategoryDescription"); }
      }

      public AdaptedPropertyDescriptor BadgeID {
        get { return Get("BadgeID"); }
      }

      public AdaptedPropertyDescriptor ShedCode {
        get { return Get("ShedCode"); }
      }

      public AdaptedPropertyDescriptor ShedLocation {
        get { return Get("ShedLocation"); }
      }

      public AdaptedPropertyDescriptor CarrierCode {
        get { return Get("CarrierCode"); }
      }

      public AdaptedPropertyDescriptor CarrierName {
        get { return Get("CarrierName"); }
      }

      public AdaptedPropertyDescriptor SdcCode {
        get { return Get("SdcCode"); }
      }

      public AdaptedPropertyDescriptor AgentID {
        get { return Get("AgentID"); }
      }

      public AdaptedPropertyDescriptor AgentCode {
        get { return Get("AgentCode"); }
      }

      public AdaptedPropertyDescriptor AgentName {
        get { return Get("AgentName"); }
      }

      public AdaptedPropertyDescriptor CustomsStatusCode {
        get { return Get("CustomsStatusCode"); }
      }

      public AdaptedPropertyDescriptor CustomsStatusDescription {
        get { return Get("CustomsStatusDescription"); }
      }

      public AdaptedPropertyDescriptor OriginPortCode {
        get { return Get("OriginPortCode"); }
      }

      public AdaptedPropertyDescriptor OriginName {
        get { return Get("OriginName"); }
      }

      public AdaptedPropertyDescriptor DestinationPortCode {
        get { return Get("DestinationPortCode"); }
      }

      public AdaptedPropertyDescriptor DestinationName {
        get { return Get("DestinationName"); }
      }

      /// <summary>
      /// Passes `"Key"` as written; nothing here ties it to any other member.
      /// </summary>
      public AdaptedPropertyDescriptor Key {
        get { return Get("Key"); }
      }

      public AdaptedPropertyDescriptor MovementReferenceNumber {
        get { return Get("MovementReferenceNumber"); }
      }

      public AdaptedPropertyDescriptor ExternalReference {
        get { return Get("ExternalReference"); }
      }
    }

    #endregion

    #region ShedPropertyDescriptor nested class

    /// <summary>
    /// Shed descriptor: scalar members and two untyped collections, with no `Get&lt;T&gt;` step
    /// leaving it.
    /// </summary>
    public class ShedPropertyDescriptor : EntityPropertyDescriptors.QuanebexBusinessObjectBasePropertyDescriptor {
      public ShedPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) {
      }

      protected ShedPropertyDescriptor(Type pComponentType)
        : base(pComponentType) {
      }

      /// <summary>
      /// Root instance built from `typeof(Shed)`. As with the other classes, the outer `Shed`
      /// property only returns this field.
      /// </summary>
      internal static EntityPropertyDescriptors.ShedPropertyDescriptor Instance = new EntityPropertyDescriptors.ShedPropertyDescriptor(typeof (Shed));

      public AdaptedPropertyDescriptor ShedID {
        get { return Get("ShedID"); }
      }

      public AdaptedPropertyDescriptor UnLocationID {
        get { return Get("UnLocationID"); }
      }

      public AdaptedPropertyDescriptor CountryID {
        get { return Get("CountryID"); }
      }

      public AdaptedPropertyDescriptor Code {
        get { return Get("Code"); }
      }

      /// <summary>
      /// The C# name carries a trailing underscore, but `Get` receives `"Name"`, so the underscore
      /// does not affect the lookup.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ {
        get { return Get("Name"); }
      }

      public AdaptedPropertyDescriptor Email {
        get { return Get("Email"); }
      }

      public AdaptedPropertyDescriptor ShedLocation {
        get { return Get("ShedLocation"); }
      }

      public AdaptedPropertyDescriptor Street1 {
        get { return Get("Street1"); }
      }

      public AdaptedPropertyDescriptor Street2 {
        get { return Get("Street2"); }
      }

      public AdaptedPropertyDescriptor Street3 {
        get { return Get("Street3"); }
      }

      public AdaptedPropertyDescriptor City {
        get { return Get("City"); }
      }

      public AdaptedPropertyDescriptor State {
        get { return Get("State"); }
      }

      public AdaptedPropertyDescriptor PostCode {
        get { return Get("PostCode"); }
      }

      public AdaptedPropertyDescriptor Telephone {
        get { return Get("Telephone"); }
      }

      public AdaptedPropertyDescriptor Fax {
        get { return Get("Fax"); }
      }

      public AdaptedPropertyDescriptor Notes {
        get { return Get("Notes"); }
      }

      public AdaptedPropertyDescriptor IsActive {
        get { return Get("IsActive"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Untyped collection. Typed access in the other direction is
      /// `QuanebexInventory.PreviousShed`.
      /// </summary>
      public AdaptedPropertyDescriptor QuanebexInventories {
        get { return Get("QuanebexInventories"); }
      }

      /// <summary>
      /// Untyped collection. Typed access in the other direction is `InterShedRemoval.Shed`.
      /// </summary>
      public AdaptedPropertyDescriptor InterShedRemovals {
        get { return Get("InterShedRemovals"); }
      }
    }

    #endregion
  }
}
