/*
 * Gives code typed access to entity properties: each nested class names the properties of one
 * entity type, and each getter passes that property's key string to the base class's Get. Get
 * returns a plain AdaptedPropertyDescriptor, while Get<T> returns another descriptor class from
 * this file, so callers can chain through related entities (for example Document, then
 * DocumentStatus, then Code) with members instead of strings. Most classes have a protected
 * constructor taking the entity Type, used by the static Instance field, and a public one taking a
 * parent descriptor and a path. The getters keep no state of their own, so each read calls
 * base.Get again.
 */
using System;
using CYRETIX.Common;
using FensaFen.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public static partial class EntityPropertyDescriptors
	{
		public partial class DepRoleSettingPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Uses the typed Get&lt;T&gt;, so the result exposes DepRolePropertyDescriptor's
			/// members for further chaining. Plain Get would return only the untyped descriptor.
			/// </summary>
			public DepRolePropertyDescriptor DepRole { get { return base.Get<DepRolePropertyDescriptor>("DepRole"); } }
			/// <summary>
			/// Returned untyped, unlike DepRole, so callers can't reach members of whatever
			/// DepRoleBadges holds through typed properties from here.
			/// </summary>
			public AdaptedPropertyDescriptor DepRoleBadges { get { return base.Get("DepRoleBadges"); } }
			/// <summary>
			/// Root descriptor for DepRoleSetting, built from the entity's Type when this class is
			/// first initialised. All later reads of Instance share this one object.
			/// </summary>
			internal static DepRoleSettingPropertyDescriptor Instance = new DepRoleSettingPropertyDescriptor(typeof(DepRoleSetting));
		}
		/// <summary>
		/// Descriptor for the Document entity, tying it to its code, status and the two document
		/// link entities through typed getters.
		/// </summary>
		public class DocumentPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// The parent/path form lets this descriptor stand for a Document reached from another
			/// descriptor rather than a root. Get&lt;DocumentPropertyDescriptor&gt; on a parent
			/// would yield a descriptor of this class.
			/// </summary>
			public DocumentPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			/// <summary>
			/// Protected, so outside code gets a root Document descriptor through Instance rather
			/// than by constructing one with an arbitrary Type.
			/// </summary>
			protected DocumentPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			/// <summary>
			/// The key string must match the entity's property name exactly. Changing the literal
			/// without the entity member, or the reverse, breaks the lookup even though this getter
			/// still compiles.
			/// </summary>
			public AdaptedPropertyDescriptor DocumentID { get { return base.Get("DocumentID"); } }
			public AdaptedPropertyDescriptor CodeID { get { return base.Get("CodeID"); } }
			public AdaptedPropertyDescriptor Part { get { return base.Get("Part"); } }
			public AdaptedPropertyDescriptor Quantity { get { return base.Get("Quantity"); } }
			public AdaptedPropertyDescriptor Reference { get { return base.Get("Reference"); } }
			public AdaptedPropertyDescriptor Reason { get { return base.Get("Reason"); } }
			public AdaptedPropertyDescriptor StatusID { get { return base.Get("StatusID"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// Typed hops like this let a caller write a path such as Document.DocumentCode
			/// followed by a member of DocumentCodePropertyDescriptor, with the compiler checking
			/// each step.
			/// </summary>
			public DocumentCodePropertyDescriptor DocumentCode { get { return base.Get<DocumentCodePropertyDescriptor>("DocumentCode"); } }
			public DocumentStatusPropertyDescriptor DocumentStatus { get { return base.Get<DocumentStatusPropertyDescriptor>("DocumentStatus"); } }
			public SadHeaderDocumentPropertyDescriptor SadHeaderDocument { get { return base.Get<SadHeaderDocumentPropertyDescriptor>("SadHeaderDocument"); } }
			public DeclarationItemDocumentPropertyDescriptor DeclarationItemDocument { get { return base.Get<DeclarationItemDocumentPropertyDescriptor>("DeclarationItemDocument"); } }
			/// <summary>
			/// Built once when the class is first initialised and shared by every user of the root
			/// Document descriptor.
			/// </summary>
			internal static DocumentPropertyDescriptor Instance = new DocumentPropertyDescriptor(typeof(Document));
		}
		/// <summary>
		/// Descriptor for DocumentStatus; DocumentPropertyDescriptor.DocumentStatus returns this
		/// type, and that getter is how paths reach it from a Document.
		/// </summary>
		public class DocumentStatusPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public DocumentStatusPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected DocumentStatusPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor DocumentStatusID { get { return base.Get("DocumentStatusID"); } }
			public AdaptedPropertyDescriptor Code { get { return base.Get("Code"); } }
			/// <summary>
			/// The member carries a trailing underscore but the key passed to Get is "Description"
			/// without it, so renaming this member leaves the lookup unchanged. The key and the C#
			/// name are deliberately different and must be kept apart.
			/// </summary>
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
			/// <summary>
			/// Both this and CrmDocuments are returned untyped, so a path ends at them and can't
			/// chain further through typed members.
			/// </summary>
			public AdaptedPropertyDescriptor AllowedDocumentStatuses { get { return base.Get("AllowedDocumentStatuses"); } }
			public AdaptedPropertyDescriptor CrmDocuments { get { return base.Get("CrmDocuments"); } }
			internal static DocumentStatusPropertyDescriptor Instance = new DocumentStatusPropertyDescriptor(typeof(DocumentStatus));
		}
		/// <summary>
		/// Smallest shape of these descriptors: an ID key plus two value keys, no typed links, and
		/// a root Instance.
		/// </summary>
		public class EdiErrorCodePropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public EdiErrorCodePropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected EdiErrorCodePropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor EdiErrorCodeID { get { return base.Get("EdiErrorCodeID"); } }
			public AdaptedPropertyDescriptor ErrorCode { get { return base.Get("ErrorCode"); } }
			public AdaptedPropertyDescriptor ErrorMessage { get { return base.Get("ErrorMessage"); } }
			/// <summary>
			/// Root EdiErrorCode descriptor, created from the entity Type on first use of the
			/// class.
			/// </summary>
			internal static EdiErrorCodePropertyDescriptor Instance = new EdiErrorCodePropertyDescriptor(typeof(EdiErrorCode));
		}
		/// <summary>
		/// Descriptor for ErtsDelivery. It links one way to ErtsProofOfDelivery through a typed
		/// getter, and ErtsProofOfDeliveryPropertyDescriptor.ErtsDelivery links back, so paths can
		/// go either direction.
		/// </summary>
		public class ErtsDeliveryPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public ErtsDeliveryPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsDeliveryPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsDeliveryID { get { return base.Get("ErtsDeliveryID"); } }
			public AdaptedPropertyDescriptor Reference { get { return base.Get("Reference"); } }
			public AdaptedPropertyDescriptor DeliveredOn { get { return base.Get("DeliveredOn"); } }
			public AdaptedPropertyDescriptor DeliveredByID { get { return base.Get("DeliveredByID"); } }
			public AdaptedPropertyDescriptor Notes { get { return base.Get("Notes"); } }
			public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
			public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// Typed, so ErtsProofOfDelivery's members such as Name_ or VehicleRegistration can be
			/// reached from a delivery path.
			/// </summary>
			public ErtsProofOfDeliveryPropertyDescriptor ErtsProofOfDelivery { get { return base.Get<ErtsProofOfDeliveryPropertyDescriptor>("ErtsProofOfDelivery"); } }
			/// <summary>
			/// Untyped, while ErtsReleaseNotePropertyDescriptor.ErtsDelivery points the other way
			/// with a typed getter. A path from a delivery stops here; a path from a release note
			/// can continue.
			/// </summary>
			public AdaptedPropertyDescriptor ErtsReleaseNotes { get { return base.Get("ErtsReleaseNotes"); } }
			internal static ErtsDeliveryPropertyDescriptor Instance = new ErtsDeliveryPropertyDescriptor(typeof(ErtsDelivery));
		}
		/// <summary>
		/// Descriptor for ErtsInventoryReceipt. It carries typed links to its inventory, warehouse
		/// location and receipt, plus the untyped ErtsInventoryReleases key.
		/// </summary>
		public class ErtsInventoryReceiptPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public ErtsInventoryReceiptPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsInventoryReceiptPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsInventoryReceiptID { get { return base.Get("ErtsInventoryReceiptID"); } }
			public AdaptedPropertyDescriptor ErtsReceiptID { get { return base.Get("ErtsReceiptID"); } }
			public AdaptedPropertyDescriptor ErtsInventoryID { get { return base.Get("ErtsInventoryID"); } }
			public AdaptedPropertyDescriptor ErtsWarehouseLocationID { get { return base.Get("ErtsWarehouseLocationID"); } }
			public AdaptedPropertyDescriptor PiecesReceived { get { return base.Get("PiecesReceived"); } }
			public AdaptedPropertyDescriptor WarehouseLocationReference { get { return base.Get("WarehouseLocationReference"); } }
			public AdaptedPropertyDescriptor IsDeleted { get { return base.Get("IsDeleted"); } }
			public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
			public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// The three typed getters here pair with the ID keys above them by name only; nothing
			/// in this class connects the key ErtsInventoryID to the descriptor ErtsInventory.
			/// </summary>
			public ErtsInventoryPropertyDescriptor ErtsInventory { get { return base.Get<ErtsInventoryPropertyDescriptor>("ErtsInventory"); } }
			public ErtsWarehouseLocationPropertyDescriptor ErtsWarehouseLocation { get { return base.Get<ErtsWarehouseLocationPropertyDescriptor>("ErtsWarehouseLocation"); } }
			public ErtsReceiptPropertyDescriptor ErtsReceipt { get { return base.Get<ErtsReceiptPropertyDescriptor>("ErtsReceipt"); } }
			/// <summary>
			/// Plain Get, so the result can't be chained like ErtsReceipt below.
			/// ErtsInventoryReleasePropertyDescriptor.ErtsInventoryReceipt is the typed route back
			/// from a release.
			/// </summary>
			public AdaptedPropertyDescriptor ErtsInventoryReleases { get { return base.Get("ErtsInventoryReleases"); } }
			internal static ErtsInventoryReceiptPropertyDescriptor Instance = new ErtsInventoryReceiptPropertyDescriptor(typeof(ErtsInventoryReceipt));
		}
		/// <summary>
		/// Descriptor for ErtsInventoryRelease, which sits between a receipt line and a release
		/// note and has typed getters to both.
		/// </summary>
		public class ErtsInventoryReleasePropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public ErtsInventoryReleasePropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsInventoryReleasePropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsInventoryReleaseID { get { return base.Get("ErtsInventoryReleaseID"); } }
			public AdaptedPropertyDescriptor ErtsReleaseNoteID { get { return base.Get("ErtsReleaseNoteID"); } }
			public AdaptedPropertyDescriptor ErtsInventoryReceiptID { get { return base.Get("ErtsInventoryReceiptID"); } }
			public AdaptedPropertyDescriptor PiecesDelivered { get { return base.Get("PiecesDelivered"); } }
			public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
			public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// Returns the ErtsInventoryReceipt descriptor, whose own getters lead on to
			/// ErtsReceipt, ErtsInventory and ErtsWarehouseLocation. One path can therefore run
			/// from a release to a receipt's Badge through typed steps.
			/// </summary>
			public ErtsInventoryReceiptPropertyDescriptor ErtsInventoryReceipt { get { return base.Get<ErtsInventoryReceiptPropertyDescriptor>("ErtsInventoryReceipt"); } }
			public ErtsReleaseNotePropertyDescriptor ErtsReleaseNote { get { return base.Get<ErtsReleaseNotePropertyDescriptor>("ErtsReleaseNote"); } }
			internal static ErtsInventoryReleasePropertyDescriptor Instance = new ErtsInventoryReleasePropertyDescriptor(typeof(ErtsInventoryRelease));
		}
		/// <summary>
		/// Descriptor holding only an ID key and the "Description" key; no typed links lead out of
		/// it.
		/// </summary>
		public class ErtsInventoryStatusPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public ErtsInventoryStatusPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsInventoryStatusPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsInventoryStatusID { get { return base.Get("ErtsInventoryStatusID"); } }
			/// <summary>
			/// Exposed as Description_ but looked up as "Description", the same split between
			/// member name and key as in DocumentStatusPropertyDescriptor.
			/// </summary>
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
			internal static ErtsInventoryStatusPropertyDescriptor Instance = new ErtsInventoryStatusPropertyDescriptor(typeof(ErtsInventoryStatus));
		}
		/// <summary>
		/// Descriptor for ErtsProofOfDelivery, with typed links back to its delivery and on to the
		/// identification reference type.
		/// </summary>
		public class ErtsProofOfDeliveryPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public ErtsProofOfDeliveryPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsProofOfDeliveryPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsProofOfDeliveryID { get { return base.Get("ErtsProofOfDeliveryID"); } }
			public AdaptedPropertyDescriptor ErtsDeliveryID { get { return base.Get("ErtsDeliveryID"); } }
			public AdaptedPropertyDescriptor IdentificationReferenceTypeID { get { return base.Get("IdentificationReferenceTypeID"); } }
			/// <summary>
			/// Member Name_ maps to the key "Name"; the underscore exists only on the C# side and
			/// is not part of the lookup.
			/// </summary>
			public AdaptedPropertyDescriptor Name_ { get { return base.Get("Name"); } }
			public AdaptedPropertyDescriptor Company { get { return base.Get("Company"); } }
			public AdaptedPropertyDescriptor VehicleRegistration { get { return base.Get("VehicleRegistration"); } }
			public AdaptedPropertyDescriptor CollectionNoteReference { get { return base.Get("CollectionNoteReference"); } }
			public AdaptedPropertyDescriptor IdentificationReference { get { return base.Get("IdentificationReference"); } }
			public AdaptedPropertyDescriptor Notes { get { return base.Get("Notes"); } }
			public AdaptedPropertyDescriptor CreatedOn { get { return base.Get("CreatedOn"); } }
			public AdaptedPropertyDescriptor CreatedBy { get { return base.Get("CreatedBy"); } }
			public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
			public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// Typed link back to ErtsDeliveryPropertyDescriptor, whose ErtsProofOfDelivery getter
			/// returns this class. The two descriptors can therefore be walked in a cycle.
			/// </summary>
			public ErtsDeliveryPropertyDescriptor ErtsDelivery { get { return base.Get<ErtsDeliveryPropertyDescriptor>("ErtsDelivery"); } }
			public IdentificationReferenceTypePropertyDescriptor IdentificationReferenceType { get { return base.Get<IdentificationReferenceTypePropertyDescriptor>("IdentificationReferenceType"); } }
			internal static ErtsProofOfDeliveryPropertyDescriptor Instance = new ErtsProofOfDeliveryPropertyDescriptor(typeof(ErtsProofOfDelivery));
		}
		/// <summary>
		/// Descriptor for ErtsReceipt. Unlike the other classes here, its first four getters take
		/// their key from a lambda over an entity member instead of a string literal.
		/// </summary>
		public class ErtsReceiptPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// The key is the result of EntityPropertyDescriptors.ErtsReceipt.GetMemberName on the
			/// lambda x =&gt; x.ReceivedByUser. It is worked out again on every read of this
			/// getter, and the result is then passed to base.Get like a literal key.
			/// </summary>
			public AdaptedPropertyDescriptor ReceivedByUser { get { return base.Get(EntityPropertyDescriptors.ErtsReceipt.GetMemberName(x => x.ReceivedByUser)); } }
			public AdaptedPropertyDescriptor TotalPiecesExpected { get { return base.Get(EntityPropertyDescriptors.ErtsReceipt.GetMemberName(x => x.TotalPiecesExpected)); } }
			public AdaptedPropertyDescriptor TotalPiecesReceived { get { return base.Get(EntityPropertyDescriptors.ErtsReceipt.GetMemberName(x => x.TotalPiecesReceived)); } }
			/// <summary>
			/// Same lambda-to-key route as the three getters above, used here for
			/// TotalNonReceivedPieces.
			/// </summary>
			public AdaptedPropertyDescriptor TotalNonReceivedPieces { get { return base.Get(EntityPropertyDescriptors.ErtsReceipt.GetMemberName(x => x.TotalNonReceivedPieces)); } }
			/// <summary>
			/// Parent/path form used when a receipt is reached from another descriptor, for example
			/// through ErtsInventoryReceiptPropertyDescriptor.ErtsReceipt.
			/// </summary>
			public ErtsReceiptPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsReceiptPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsReceiptID { get { return base.Get("ErtsReceiptID"); } }
			public AdaptedPropertyDescriptor Reference { get { return base.Get("Reference"); } }
			public AdaptedPropertyDescriptor ReceivedBy { get { return base.Get("ReceivedBy"); } }
			public AdaptedPropertyDescriptor ReceiveTime { get { return base.Get("ReceiveTime"); } }
			public AdaptedPropertyDescriptor BadgeID { get { return base.Get("BadgeID"); } }
			public AdaptedPropertyDescriptor Notes { get { return base.Get("Notes"); } }
			public AdaptedPropertyDescriptor IsDeleted { get { return base.Get("IsDeleted"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// Untyped, so a path from a receipt into its inventory receipt lines ends here. Going
			/// the other way, ErtsInventoryReceiptPropertyDescriptor.ErtsReceipt is typed.
			/// </summary>
			public AdaptedPropertyDescriptor ErtsInventoryReceipts { get { return base.Get("ErtsInventoryReceipts"); } }
			/// <summary>
			/// Typed link to BadgePropertyDescriptor; ErtsWarehouseLocationPropertyDescriptor has
			/// an identical Badge getter, so both descriptors can reach Badge members.
			/// </summary>
			public BadgePropertyDescriptor Badge { get { return base.Get<BadgePropertyDescriptor>("Badge"); } }
			internal static ErtsReceiptPropertyDescriptor Instance = new ErtsReceiptPropertyDescriptor(typeof(ErtsReceipt));
		}
		/// <summary>
		/// Descriptor for ErtsReleaseNote, with typed links to its inventory and delivery and an
		/// untyped key for its release lines.
		/// </summary>
		public class ErtsReleaseNotePropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			public ErtsReleaseNotePropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsReleaseNotePropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsReleaseNoteID { get { return base.Get("ErtsReleaseNoteID"); } }
			public AdaptedPropertyDescriptor ErtsInventoryID { get { return base.Get("ErtsInventoryID"); } }
			public AdaptedPropertyDescriptor ErtsDeliveryID { get { return base.Get("ErtsDeliveryID"); } }
			public AdaptedPropertyDescriptor Reference { get { return base.Get("Reference"); } }
			public AdaptedPropertyDescriptor PrintedOn { get { return base.Get("PrintedOn"); } }
			public AdaptedPropertyDescriptor HasBeenPrinted { get { return base.Get("HasBeenPrinted"); } }
			public AdaptedPropertyDescriptor IsAutoGenerated { get { return base.Get("IsAutoGenerated"); } }
			public AdaptedPropertyDescriptor IsPartRelease { get { return base.Get("IsPartRelease"); } }
			public AdaptedPropertyDescriptor ReleaseStatus { get { return base.Get("ReleaseStatus"); } }
			public AdaptedPropertyDescriptor Comments { get { return base.Get("Comments"); } }
			public AdaptedPropertyDescriptor AgentsReference { get { return base.Get("AgentsReference"); } }
			public AdaptedPropertyDescriptor CreatedBy { get { return base.Get("CreatedBy"); } }
			public AdaptedPropertyDescriptor CreatedOn { get { return base.Get("CreatedOn"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// Untyped, while ErtsInventoryReleasePropertyDescriptor.ErtsReleaseNote is typed, so
			/// only the release-to-note direction chains further.
			/// </summary>
			public AdaptedPropertyDescriptor ErtsInventoryReleases { get { return base.Get("ErtsInventoryReleases"); } }
			public ErtsInventoryPropertyDescriptor ErtsInventory { get { return base.Get<ErtsInventoryPropertyDescriptor>("ErtsInventory"); } }
			public ErtsDeliveryPropertyDescriptor ErtsDelivery { get { return base.Get<ErtsDeliveryPropertyDescriptor>("ErtsDelivery"); } }
			internal static ErtsReleaseNotePropertyDescriptor Instance = new ErtsReleaseNotePropertyDescriptor(typeof(ErtsReleaseNote));
		}
		/// <summary>
		/// Derives from RoleBasePropertyDescriptor instead of
		/// CYRETIXBusinessObjectPropertyDescriptor, so base.Get and both base constructors here
		/// resolve through that class.
		/// </summary>
		public class ErtsRolePropertyDescriptor: RoleBasePropertyDescriptor
		{
			/// <summary>
			/// The parent and path go to RoleBasePropertyDescriptor's constructor, not straight to
			/// the common base used by the other classes.
			/// </summary>
			public ErtsRolePropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsRolePropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsRoleID { get { return base.Get("ErtsRoleID"); } }
			public AdaptedPropertyDescriptor RoleTypeID { get { return base.Get("RoleTypeID"); } }
			public AdaptedPropertyDescriptor RoleName { get { return base.Get("RoleName"); } }
			public AdaptedPropertyDescriptor OrganisationID { get { return base.Get("OrganisationID"); } }
			public AdaptedPropertyDescriptor PrintClientName { get { return base.Get("PrintClientName"); } }
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
			public AdaptedPropertyDescriptor RoleSettings { get { return base.Get("RoleSettings"); } }
			public AdaptedPropertyDescriptor CreatedOn { get { return base.Get("CreatedOn"); } }
			public AdaptedPropertyDescriptor CreatedBy { get { return base.Get("CreatedBy"); } }
			public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
			public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			public AdaptedPropertyDescriptor AccessRights { get { return base.Get("AccessRights"); } }
			public AdaptedPropertyDescriptor Settings { get { return base.Get("Settings"); } }
			public AdaptedPropertyDescriptor RoleMemberships { get { return base.Get("RoleMemberships"); } }
			/// <summary>
			/// The only typed getter on this class; the keys above, including the plural-named
			/// ones, all return plain descriptors.
			/// </summary>
			public RoleTypePropertyDescriptor RoleType { get { return base.Get<RoleTypePropertyDescriptor>("RoleType"); } }
			/// <summary>
			/// Root ErtsRole descriptor, built from the ErtsRole Type on first use of the class.
			/// </summary>
			internal static ErtsRolePropertyDescriptor Instance = new ErtsRolePropertyDescriptor(typeof(ErtsRole));
		}
		public partial class ErtsWarehouseLocationPropertyDescriptor: CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Parent/path form used when a location is reached through
			/// ErtsInventoryReceiptPropertyDescriptor.ErtsWarehouseLocation.
			/// </summary>
			public ErtsWarehouseLocationPropertyDescriptor ( AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath ) 
			: base ( pParentDescriptor, pPropertyPath ) {}

			protected ErtsWarehouseLocationPropertyDescriptor(Type pComponentType)
			: base ( pComponentType ) {}

			public AdaptedPropertyDescriptor ErtsWarehouseLocationID { get { return base.Get("ErtsWarehouseLocationID"); } }
			public AdaptedPropertyDescriptor BadgeID { get { return base.Get("BadgeID"); } }
			public AdaptedPropertyDescriptor Location { get { return base.Get("Location"); } }
			/// <summary>
			/// Key "Description" again sits behind a member named Description_.
			/// </summary>
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
			public AdaptedPropertyDescriptor IsActive { get { return base.Get("IsActive"); } }
			public AdaptedPropertyDescriptor CreatedOn { get { return base.Get("CreatedOn"); } }
			public AdaptedPropertyDescriptor CreatedBy { get { return base.Get("CreatedBy"); } }
			public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
			public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			public BadgePropertyDescriptor Badge { get { return base.Get<BadgePropertyDescriptor>("Badge"); } }
			/// <summary>
			/// Typed link to ErtsGoodsOnHandPropertyDescriptor, the only getter in this file that
			/// leads to that descriptor class.
			/// </summary>
			public ErtsGoodsOnHandPropertyDescriptor ErtsGoodsOnHand { get { return base.Get<ErtsGoodsOnHandPropertyDescriptor>("ErtsGoodsOnHand"); } }
		}
	}
}
