/*
 * Lets callers name a property of a business entity through a typed member instead of a raw
 * string. Each nested class covers one entity type, and every accessor passes a property name to
 * the inherited Get. Accessors for a single related entity use Get<T> instead, so the result is
 * itself a typed descriptor whose accessors can be chained, for example
 * MovementGuaranteeItemPropertyDescriptor.Instance.MovementGuarantee.NctsMovement. The protected
 * Type constructor builds the root descriptor held in each class's static Instance field, while
 * the public constructor pairs a parent descriptor with a property path. Plural-named properties
 * come back as a plain AdaptedPropertyDescriptor, so a typed chain stops there.
 */
using System;
using System.Reflection;
using System.Linq.Expressions;

using FensaFen.Util;
using FensaFen.Persistence;

using FensaFen.Rdb;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.ComponentModel;


namespace CYRETIX.Sequoia.BusinessObjectModel 
{
	public static partial class EntityPropertyDescriptors
	{

		public partial class ListShipmentViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Every accessor in this class returns the untyped descriptor for a flat value of the
			/// list view. None of them uses Get&lt;T&gt;, so no accessor here leads on to a related
			/// entity's own accessors.
			/// </summary>
			public AdaptedPropertyDescriptor Voyage
			{
				get
				{
					// The name is a string literal, so the compiler does not catch a renamed
					// property on ListShipmentViewObject here, unlike the lambda-based accessors
					// on NctsArrivalPropertyDescriptor.
					return Get("Voyage");
				}
				
			}
			
			public AdaptedPropertyDescriptor ShipmentStateDateTime
			{
				get
				{
					return Get("ShipmentStateDateTime");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsDeleted
			{
				get
				{
					return Get("IsDeleted");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor OriginUnLocationID
			{
				get
				{
					return Get("OriginUnLocationID");
				}
				
			}
			
			public AdaptedPropertyDescriptor DestinationUnLocationID
			{
				get
				{
					return Get("DestinationUnLocationID");
				}
				
			}
			
			public AdaptedPropertyDescriptor AirCarrierCode
			{
				get
				{
					return Get("AirCarrierCode");
				}
				
			}
			
			public AdaptedPropertyDescriptor AirCarrierName
			{
				get
				{
					return Get("AirCarrierName");
				}
				
			}
			
			public AdaptedPropertyDescriptor OceanCarrierCode
			{
				get
				{
					return Get("OceanCarrierCode");
				}
				
			}
			
			public AdaptedPropertyDescriptor OceanCarrierName
			{
				get
				{
					return Get("OceanCarrierName");
				}
				
			}
			
			public AdaptedPropertyDescriptor OriginPortCode
			{
				get
				{
					return Get("OriginPortCode");
				}
				
			}
			
			public AdaptedPropertyDescriptor DestinationPortCode
			{
				get
				{
					return Get("DestinationPortCode");
				}
				
			}
			
			public AdaptedPropertyDescriptor ConsigneeName
			{
				get
				{
					return Get("ConsigneeName");
				}
				
			}
			
			public AdaptedPropertyDescriptor ConsignorName
			{
				get
				{
					return Get("ConsignorName");
				}
				
			}
			
			public AdaptedPropertyDescriptor ShipmentTypeDescription
			{
				get
				{
					return Get("ShipmentTypeDescription");
				}
				
			}
			
			public AdaptedPropertyDescriptor ShipmentStateDescription
			{
				get
				{
					return Get("ShipmentStateDescription");
				}
				
			}
			
			public AdaptedPropertyDescriptor ShipmentCategoryDescription
			{
				get
				{
					return Get("ShipmentCategoryDescription");
				}
				
			}
			
            /// <summary>
            /// The root descriptor for ListShipmentViewObject is built once with the Type
            /// constructor when the class's static fields are initialised. It is shared by every
            /// caller in the assembly that starts a property path from this entity.
            /// </summary>
            internal static ListShipmentViewObjectPropertyDescriptor Instance = new ListShipmentViewObjectPropertyDescriptor(typeof(ListShipmentViewObject));
		}

		/// <summary>
		/// Descriptors for ListTextMessageView. Like the shipment view, it exposes only flat
		/// values, each returned as an untyped AdaptedPropertyDescriptor.
		/// </summary>
		public class ListTextMessageViewPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Builds a descriptor reached through a parent. The parent descriptor and the property
			/// path go straight to the base, and this class neither stores nor checks them.
			/// </summary>
			public ListTextMessageViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			/// <summary>
			/// Protected, so code outside the class hierarchy cannot create a root of its own and
			/// reaches one through the internal Instance field. The Type given is the entity type
			/// that the root stands for.
			/// </summary>
			protected ListTextMessageViewPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor TextMessageID
			{
				get
				{
					return Get("TextMessageID");
				}
				
			}
			
			public AdaptedPropertyDescriptor Message
			{
				get
				{
					return Get("Message");
				}
				
			}
			
			public AdaptedPropertyDescriptor SenderID
			{
				get
				{
					return Get("SenderID");
				}
				
			}
			
			public AdaptedPropertyDescriptor RecipientID
			{
				get
				{
					return Get("RecipientID");
				}
				
			}
			
			public AdaptedPropertyDescriptor MessageStatusID
			{
				get
				{
					return Get("MessageStatusID");
				}
				
			}
			
			/// <summary>
			/// Sender and SenderID are separate names passed to Get. Both return the untyped
			/// descriptor, so Sender does not open a nested descriptor even though an ID value sits
			/// beside it; Recipient and RecipientID behave the same way.
			/// </summary>
			public AdaptedPropertyDescriptor Sender
			{
				get
				{
					return Get("Sender");
				}
				
			}
			
			public AdaptedPropertyDescriptor SenderCode
			{
				get
				{
					return Get("SenderCode");
				}
				
			}
			
			public AdaptedPropertyDescriptor Recipient
			{
				get
				{
					return Get("Recipient");
				}
				
			}
			
			public AdaptedPropertyDescriptor RecipientCode
			{
				get
				{
					return Get("RecipientCode");
				}
				
			}
			
			public AdaptedPropertyDescriptor CreatedOn
			{
				get
				{
					return Get("CreatedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor Status
			{
				get
				{
					return Get("Status");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsDeleted
			{
				get
				{
					return Get("IsDeleted");
				}
				
			}
			
            /// <summary>
            /// This is the single shared root for ListTextMessageView, created through the
            /// protected Type constructor.
            /// </summary>
            internal static ListTextMessageViewPropertyDescriptor Instance = new ListTextMessageViewPropertyDescriptor(typeof(ListTextMessageView));
		}

		/// <summary>
		/// Mixes flat values with one typed link. Account returns an AccountPropertyDescriptor, so
		/// a path can continue from Instance.Account into that descriptor's own members.
		/// </summary>
		public class LookupNctsAccountPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public LookupNctsAccountPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected LookupNctsAccountPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor AccountID
			{
				get
				{
					return Get("AccountID");
				}
				
			}
			
			public AdaptedPropertyDescriptor ShortCode
			{
				get
				{
					return Get("ShortCode");
				}
				
			}
			
			/// <summary>
			/// The member has a trailing underscore, but it passes "Name" to Get. The string
			/// decides what is resolved, so renaming the member changes no lookup, while editing
			/// the string does.
			/// </summary>
			public AdaptedPropertyDescriptor Name_
			{
				get
				{
					return Get("Name");
				}
				
			}
			
			public AdaptedPropertyDescriptor Eori
			{
				get
				{
					return Get("Eori");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsDeclarationTraderIdentity
			{
				get
				{
					return Get("NctsDeclarationTraderIdentity");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsActive
			{
				get
				{
					return Get("IsActive");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsSingleUse
			{
				get
				{
					return Get("IsSingleUse");
				}
				
			}
			
			/// <summary>
			/// Get&lt;T&gt; is called with the descriptor type to return, so the result exposes
			/// AccountPropertyDescriptor's accessors for the next step of a path rather than a bare
			/// AdaptedPropertyDescriptor.
			/// </summary>
			public AccountPropertyDescriptor Account
			{
				get
				{
					return Get<AccountPropertyDescriptor>("Account");
				}
				
			}
			
            /// <summary>
            /// The shared root for LookupNctsAccount. Paths such as Instance.Account begin here.
            /// </summary>
            internal static LookupNctsAccountPropertyDescriptor Instance = new LookupNctsAccountPropertyDescriptor(typeof(LookupNctsAccount));
		}

		/// <summary>
		/// Every accessor in this class is flat, and none uses Get&lt;T&gt;. Each passes to Get the
		/// same spelling as its member name, including the Internal prefix.
		/// </summary>
		public class MessageLogPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public MessageLogPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected MessageLogPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			/// <summary>
			/// This is spelled Id, unlike the ID used by the other classes. The string is passed to
			/// Get as is, so its casing is the casing looked up; MessageId follows the same
			/// pattern.
			/// </summary>
			public AdaptedPropertyDescriptor Id
			{
				get
				{
					return Get("Id");
				}
				
			}
			
			public AdaptedPropertyDescriptor MessageId
			{
				get
				{
					return Get("MessageId");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalOriginalMessageId
			{
				get
				{
					return Get("InternalOriginalMessageId");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalDirection
			{
				get
				{
					return Get("InternalDirection");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalGateway
			{
				get
				{
					return Get("InternalGateway");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalProcessUri
			{
				get
				{
					return Get("InternalProcessUri");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalMessageType
			{
				get
				{
					return Get("InternalMessageType");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalRecipient
			{
				get
				{
					return Get("InternalRecipient");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalSender
			{
				get
				{
					return Get("InternalSender");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalMessage
			{
				get
				{
					return Get("InternalMessage");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalCharacterSet
			{
				get
				{
					return Get("InternalCharacterSet");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalUserId
			{
				get
				{
					return Get("InternalUserId");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalEntityId
			{
				get
				{
					return Get("InternalEntityId");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalEntityType
			{
				get
				{
					return Get("InternalEntityType");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalWorkflowInstanceId
			{
				get
				{
					return Get("InternalWorkflowInstanceId");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalState
			{
				get
				{
					return Get("InternalState");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalCreatedOn
			{
				get
				{
					return Get("InternalCreatedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalModifiedOn
			{
				get
				{
					return Get("InternalModifiedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor InternalSentOn
			{
				get
				{
					return Get("InternalSentOn");
				}
				
			}
			
			/// <summary>
			/// Unlike the members above it, this one has no Internal prefix. The literal below is
			/// the whole name handed to Get.
			/// </summary>
			public AdaptedPropertyDescriptor CreatedDateTime
			{
				get
				{
					return Get("CreatedDateTime");
				}
				
			}
			
            /// <summary>
            /// The shared root for MessageLog, built once through the protected Type constructor.
            /// </summary>
            internal static MessageLogPropertyDescriptor Instance = new MessageLogPropertyDescriptor(typeof(MessageLog));
		}

		/// <summary>
		/// A small lookup with three flat accessors. Name_ maps to "Name" here in the same way as
		/// in the other classes.
		/// </summary>
		public class MethodOfPaymentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public MethodOfPaymentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected MethodOfPaymentPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor MethodOfPaymentID
			{
				get
				{
					return Get("MethodOfPaymentID");
				}
				
			}
			
			public AdaptedPropertyDescriptor Code
			{
				get
				{
					return Get("Code");
				}
				
			}
			
			public AdaptedPropertyDescriptor Name_
			{
				get
				{
					return Get("Name");
				}
				
			}
			
            /// <summary>
            /// The shared root for MethodOfPayment.
            /// </summary>
            internal static MethodOfPaymentPropertyDescriptor Instance = new MethodOfPaymentPropertyDescriptor(typeof(MethodOfPayment));
		}

		/// <summary>
		/// Exposes the module's values plus one plural-named accessor. None of its accessors leads
		/// into another typed descriptor.
		/// </summary>
		public class ModulePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public ModulePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected ModulePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor ModuleID
			{
				get
				{
					return Get("ModuleID");
				}
				
			}
			
			public AdaptedPropertyDescriptor Name_
			{
				get
				{
					return Get("Name");
				}
				
			}
			
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
				
			}
			
			/// <summary>
			/// RoleTypeModules returns the untyped descriptor, so a path cannot continue through it
			/// using typed members.
			/// </summary>
			public AdaptedPropertyDescriptor RoleTypeModules
			{
				get
				{
					return Get("RoleTypeModules");
				}
				
			}
			
            /// <summary>
            /// The shared root for Module.
            /// </summary>
            internal static ModulePropertyDescriptor Instance = new ModulePropertyDescriptor(typeof(Module));
		}

		/// <summary>
		/// Exposes NctsMovementID as a flat value and NctsMovement as a typed link. The first names
		/// a single property, while the second opens a nested descriptor whose members can be
		/// followed further.
		/// </summary>
		public class MovementGuaranteePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public MovementGuaranteePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected MovementGuaranteePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor MovementGuaranteeID
			{
				get
				{
					return Get("MovementGuaranteeID");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsMovementID
			{
				get
				{
					return Get("NctsMovementID");
				}
				
			}
			
			public AdaptedPropertyDescriptor TransitGuaranteeID
			{
				get
				{
					return Get("TransitGuaranteeID");
				}
				
			}
			
			public AdaptedPropertyDescriptor MovementGuaranteeStatusID
			{
				get
				{
					return Get("MovementGuaranteeStatusID");
				}
				
			}
			
			public AdaptedPropertyDescriptor Reference
			{
				get
				{
					return Get("Reference");
				}
				
			}
			
			public AdaptedPropertyDescriptor CreatedOn
			{
				get
				{
					return Get("CreatedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor CreatedBy
			{
				get
				{
					return Get("CreatedBy");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedBy
			{
				get
				{
					return Get("ModifiedBy");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsDeleted
			{
				get
				{
					return Get("IsDeleted");
				}
				
			}
			
			/// <summary>
			/// Returns an NctsMovementPropertyDescriptor, the same type that
			/// NctsArrivalPropertyDescriptor.NctsMovement returns. Paths starting from guarantees
			/// and from arrivals therefore reach the movement's members in the same way.
			/// </summary>
			public NctsMovementPropertyDescriptor NctsMovement
			{
				get
				{
					return Get<NctsMovementPropertyDescriptor>("NctsMovement");
				}
				
			}
			
			/// <summary>
			/// The guarantee's items come back untyped. To name an item's fields, start from
			/// MovementGuaranteeItemPropertyDescriptor, whose MovementGuarantee accessor points
			/// back to this class.
			/// </summary>
			public AdaptedPropertyDescriptor MovementGuaranteeItems
			{
				get
				{
					return Get("MovementGuaranteeItems");
				}
				
			}
			
            /// <summary>
            /// The shared root for MovementGuarantee.
            /// </summary>
            internal static MovementGuaranteePropertyDescriptor Instance = new MovementGuaranteePropertyDescriptor(typeof(MovementGuarantee));
		}

		/// <summary>
		/// Exposes one item's flat values plus a typed link back to its guarantee.
		/// </summary>
		public class MovementGuaranteeItemPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public MovementGuaranteeItemPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected MovementGuaranteeItemPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor MovementGuaranteeItemID
			{
				get
				{
					return Get("MovementGuaranteeItemID");
				}
				
			}
			
			public AdaptedPropertyDescriptor MovementGuaranteeID
			{
				get
				{
					return Get("MovementGuaranteeID");
				}
				
			}
			
			public AdaptedPropertyDescriptor Reference
			{
				get
				{
					return Get("Reference");
				}
				
			}
			
			public AdaptedPropertyDescriptor NetWeight
			{
				get
				{
					return Get("NetWeight");
				}
				
			}
			
			public AdaptedPropertyDescriptor DeclarationUcr
			{
				get
				{
					return Get("DeclarationUcr");
				}
				
			}
			
			public AdaptedPropertyDescriptor DeclarationUcrPartNumber
			{
				get
				{
					return Get("DeclarationUcrPartNumber");
				}
				
			}
			
			public AdaptedPropertyDescriptor CommodityCode
			{
				get
				{
					return Get("CommodityCode");
				}
				
			}
			
			/// <summary>
			/// The member name ends in an underscore, while Get receives "Description". As with
			/// Name_, only the string affects which property is resolved.
			/// </summary>
			public AdaptedPropertyDescriptor Description_
			{
				get
				{
					return Get("Description");
				}
				
			}
			
			public AdaptedPropertyDescriptor Value
			{
				get
				{
					return Get("Value");
				}
				
			}
			
			public AdaptedPropertyDescriptor CvdPercent
			{
				get
				{
					return Get("CvdPercent");
				}
				
			}
			
			public AdaptedPropertyDescriptor PotentialDuty
			{
				get
				{
					return Get("PotentialDuty");
				}
				
			}
			
			public AdaptedPropertyDescriptor PotentialVat
			{
				get
				{
					return Get("PotentialVat");
				}
				
			}
			
			public AdaptedPropertyDescriptor PotentialOther
			{
				get
				{
					return Get("PotentialOther");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedByUser
			{
				get
				{
					return Get("ModifiedByUser");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
				
			}
			
			/// <summary>
			/// Links back to MovementGuaranteePropertyDescriptor, which can itself link on to
			/// NctsMovement. So Instance.MovementGuarantee.NctsMovement is a two-step typed path,
			/// whereas Instance.MovementGuarantee.MovementGuaranteeItems returns to an untyped
			/// descriptor.
			/// </summary>
			public MovementGuaranteePropertyDescriptor MovementGuarantee
			{
				get
				{
					return Get<MovementGuaranteePropertyDescriptor>("MovementGuarantee");
				}
				
			}
			
            /// <summary>
            /// The shared root for MovementGuaranteeItem.
            /// </summary>
            internal static MovementGuaranteeItemPropertyDescriptor Instance = new MovementGuaranteeItemPropertyDescriptor(typeof(MovementGuaranteeItem));
		}

		/// <summary>
		/// Descriptors for a folder entity that refers to itself. Upward steps are typed and
		/// downward steps are not.
		/// </summary>
		public class NavigationFolderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public NavigationFolderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected NavigationFolderPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor NavigationFolderID
			{
				get
				{
					return Get("NavigationFolderID");
				}
				
			}
			
			/// <summary>
			/// ParentID is exposed as a flat value, separate from the typed ParentFolder accessor
			/// further down.
			/// </summary>
			public AdaptedPropertyDescriptor ParentID
			{
				get
				{
					return Get("ParentID");
				}
				
			}
			
			public AdaptedPropertyDescriptor Position
			{
				get
				{
					return Get("Position");
				}
				
			}
			
			public AdaptedPropertyDescriptor Name_
			{
				get
				{
					return Get("Name");
				}
				
			}
			
			public AdaptedPropertyDescriptor FilterClause
			{
				get
				{
					return Get("FilterClause");
				}
				
			}
			
			public AdaptedPropertyDescriptor SecurityLevel
			{
				get
				{
					return Get("SecurityLevel");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModuleUri
			{
				get
				{
					return Get("ModuleUri");
				}
				
			}
			
			public AdaptedPropertyDescriptor PageUri
			{
				get
				{
					return Get("PageUri");
				}
				
			}
			
			public AdaptedPropertyDescriptor Description_
			{
				get
				{
					return Get("Description");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsSubFolderAllowed
			{
				get
				{
					return Get("IsSubFolderAllowed");
				}
				
			}
			
			public AdaptedPropertyDescriptor LicensedModule
			{
				get
				{
					return Get("LicensedModule");
				}
				
			}
			
			public AdaptedPropertyDescriptor CreatedOn
			{
				get
				{
					return Get("CreatedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor CreatedBy
			{
				get
				{
					return Get("CreatedBy");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedBy
			{
				get
				{
					return Get("ModifiedBy");
				}
				
			}
			
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
				
			}
			
			/// <summary>
			/// Returns this same class, so a path can climb any number of levels. For example,
			/// Instance.ParentFolder.ParentFolder.Name_ names the grandparent's Name, and each step
			/// is a fresh Get&lt;T&gt; call on the descriptor before it.
			/// </summary>
			public NavigationFolderPropertyDescriptor ParentFolder
			{
				get
				{
					return Get<NavigationFolderPropertyDescriptor>("ParentFolder");
				}
				
			}
			
			/// <summary>
			/// SubFolders is untyped, so with typed members a path can move only upward, through
			/// ParentFolder.
			/// </summary>
			public AdaptedPropertyDescriptor SubFolders
			{
				get
				{
					return Get("SubFolders");
				}
				
			}
			
			public AdaptedPropertyDescriptor NavigationFolderRoleTypes
			{
				get
				{
					return Get("NavigationFolderRoleTypes");
				}
				
			}
			
            /// <summary>
            /// The shared root for NavigationFolder, from which ParentFolder chains begin.
            /// </summary>
            internal static NavigationFolderPropertyDescriptor Instance = new NavigationFolderPropertyDescriptor(typeof(NavigationFolder));
		}

		/// <summary>
		/// Carries both IDs as flat values and both ends as typed links. A path can step to
		/// RoleType or to NavigationFolder and continue from either.
		/// </summary>
		public class NavigationFolderRoleTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public NavigationFolderRoleTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected NavigationFolderRoleTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor NavigationFolderRoleTypeID
			{
				get
				{
					return Get("NavigationFolderRoleTypeID");
				}
				
			}
			
			public AdaptedPropertyDescriptor NavigationFolderID
			{
				get
				{
					return Get("NavigationFolderID");
				}
				
			}
			
			public AdaptedPropertyDescriptor RoleTypeID
			{
				get
				{
					return Get("RoleTypeID");
				}
				
			}
			
			public RoleTypePropertyDescriptor RoleType
			{
				get
				{
					return Get<RoleTypePropertyDescriptor>("RoleType");
				}
				
			}
			
			/// <summary>
			/// Leads into NavigationFolderPropertyDescriptor, from which ParentFolder can be
			/// followed further up the tree.
			/// </summary>
			public NavigationFolderPropertyDescriptor NavigationFolder
			{
				get
				{
					return Get<NavigationFolderPropertyDescriptor>("NavigationFolder");
				}
				
			}
			
            /// <summary>
            /// The shared root for NavigationFolderRoleType.
            /// </summary>
            internal static NavigationFolderRoleTypePropertyDescriptor Instance = new NavigationFolderRoleTypePropertyDescriptor(typeof(NavigationFolderRoleType));
		}

		/// <summary>
		/// This is the only class here whose first accessors take their names from lambdas instead
		/// of string literals. The rest of its accessors use literals like the other classes.
		/// </summary>
		public class NctsArrivalPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public AdaptedPropertyDescriptor Self
			{
				get
				{
					// The name comes from GetMemberName applied to x => x.Self. The compiler
					// rejects this accessor if NctsArrival has no Self member, and a rename made
					// with refactoring tools also updates the lambda; the literal-string accessors
					// below get neither check.
					return Get(Utilities.GetMemberName<NctsArrival>(x => x.Self));
				}
			}
			
			public AdaptedPropertyDescriptor MovementReferenceNumber
			{
				get
				{
					// Uses the same lambda form as Self. GetMemberName is called on every get, and
					// this class caches no name.
					return Get(Utilities.GetMemberName<NctsArrival>(x => x.MovementReferenceNumber));
				}
			}
			
			/// <summary>
			/// Builds a descriptor reached through a parent. It forwards both arguments to the base
			/// unchanged.
			/// </summary>
			public NctsArrivalPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected NctsArrivalPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor ArrivalID
			{
				get
				{
					return Get("ArrivalID");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsMovementID
			{
				get
				{
					return Get("NctsMovementID");
				}
				
			}
			
			public AdaptedPropertyDescriptor ArrivalStatusID
			{
				get
				{
					return Get("ArrivalStatusID");
				}
				
			}
			
			public AdaptedPropertyDescriptor PresentationCustomsOfficeID
			{
				get
				{
					return Get("PresentationCustomsOfficeID");
				}
				
			}
			
			public AdaptedPropertyDescriptor DeclarantTradersIdentity
			{
				get
				{
					return Get("DeclarantTradersIdentity");
				}
				
			}
			
			public AdaptedPropertyDescriptor CustomsSubPlace
			{
				get
				{
					return Get("CustomsSubPlace");
				}
				
			}
			
			public AdaptedPropertyDescriptor ArrivalNotificationPlace
			{
				get
				{
					return Get("ArrivalNotificationPlace");
				}
				
			}
			
			public AdaptedPropertyDescriptor AgreedLocationCode
			{
				get
				{
					return Get("AgreedLocationCode");
				}
				
			}
			
			public AdaptedPropertyDescriptor AgreedLocationOfGoods
			{
				get
				{
					return Get("AgreedLocationOfGoods");
				}
				
			}
			
			public AdaptedPropertyDescriptor AuthorisedLocationOfGoods
			{
				get
				{
					return Get("AuthorisedLocationOfGoods");
				}
				
			}
			
			public AdaptedPropertyDescriptor NotificationDate
			{
				get
				{
					return Get("NotificationDate");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsSimplifiedProcedure
			{
				get
				{
					return Get("IsSimplifiedProcedure");
				}
				
			}
			
			public AdaptedPropertyDescriptor IsDeleted
			{
				get
				{
					return Get("IsDeleted");
				}
				
			}
			
			public AdaptedPropertyDescriptor CreatedOn
			{
				get
				{
					return Get("CreatedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor CreatedBy
			{
				get
				{
					return Get("CreatedBy");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get
				{
					return Get("ModifiedOn");
				}
				
			}
			
			public AdaptedPropertyDescriptor ModifiedBy
			{
				get
				{
					return Get("ModifiedBy");
				}
				
			}
			
			public AdaptedPropertyDescriptor RowVersion
			{
				get
				{
					return Get("RowVersion");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsArrivalStatusDescription
			{
				get
				{
					return Get("NctsArrivalStatusDescription");
				}
				
			}
			
			/// <summary>
			/// PresentationCustomsOfficeID above is the flat value, while this accessor opens an
			/// EuCustomsOfficePropertyDescriptor for paths into the office's own members.
			/// </summary>
			public EuCustomsOfficePropertyDescriptor PresentationCustomsOffice
			{
				get
				{
					return Get<EuCustomsOfficePropertyDescriptor>("PresentationCustomsOffice");
				}
				
			}
			
			public ArrivalStatusPropertyDescriptor ArrivalStatus
			{
				get
				{
					// Typed in the same way as the customs office. The flat
					// NctsArrivalStatusDescription above is a separate name and does not go
					// through this link.
					return Get<ArrivalStatusPropertyDescriptor>("ArrivalStatus");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsArrivalParties
			{
				get
				{
					// This accessor and the next two plural-named ones return the untyped
					// descriptor. Arrival-party values get typed accessors only in
					// NctsArrivalPartyPropertyDescriptor.
					return Get("NctsArrivalParties");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsEvents
			{
				get
				{
					return Get("NctsEvents");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsErrorResponses
			{
				get
				{
					return Get("NctsErrorResponses");
				}
				
			}
			
			public NctsMovementPropertyDescriptor NctsMovement
			{
				get
				{
					// Shares its return type with
					// MovementGuaranteePropertyDescriptor.NctsMovement, so both entities lead into
					// the same movement descriptor.
					return Get<NctsMovementPropertyDescriptor>("NctsMovement");
				}
				
			}
			
            /// <summary>
            /// The shared root for NctsArrival. Its Self and MovementReferenceNumber accessors are
            /// reached from here.
            /// </summary>
            internal static NctsArrivalPropertyDescriptor Instance = new NctsArrivalPropertyDescriptor(typeof(NctsArrival));
		}

		/// <summary>
		/// Pairs ArrivalID and NctsPartyID with typed links to both ends. From
		/// Instance.NctsArrival, a path reaches the arrival's accessors, including the lambda-based
		/// Self.
		/// </summary>
		public class NctsArrivalPartyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			public NctsArrivalPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
			protected NctsArrivalPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
			
			public AdaptedPropertyDescriptor NctsArrivalPartyID
			{
				get
				{
					return Get("NctsArrivalPartyID");
				}
				
			}
			
			public AdaptedPropertyDescriptor ArrivalID
			{
				get
				{
					return Get("ArrivalID");
				}
				
			}
			
			public AdaptedPropertyDescriptor NctsPartyID
			{
				get
				{
					return Get("NctsPartyID");
				}
				
			}
			
			public NctsArrivalPropertyDescriptor NctsArrival
			{
				get
				{
					// Returns the arrival descriptor, whose NctsArrivalParties accessor is
					// untyped. A path that goes from party to arrival therefore cannot come back
					// to the party with typed members.
					return Get<NctsArrivalPropertyDescriptor>("NctsArrival");
				}
				
			}
			
			public NctsPartyPropertyDescriptor NctsParty
			{
				get
				{
					return Get<NctsPartyPropertyDescriptor>("NctsParty");
				}
				
			}
			
            /// <summary>
            /// The shared root for NctsArrivalParty.
            /// </summary>
            internal static NctsArrivalPartyPropertyDescriptor Instance = new NctsArrivalPartyPropertyDescriptor(typeof(NctsArrivalParty));
		}

		public partial class NctsControlIndicatorCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Only the parent-and-path constructor is declared in this part of the class. It
			/// passes both arguments to the base without checking them.
			/// </summary>
			public NctsControlIndicatorCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
		}

	}
}
