/*
 * Gives typed descriptors for the NCTS declaration entities, so callers can pick which properties
 * and related entities to load without writing property names as loose strings. Each nested class
 * serves one entity type. A shared Instance built from the entity's Type is the root, and each
 * getter asks the base class, through Get, for the descriptor under the matching property name.
 * Getters for a single related entity use Get<T> and return that entity's own descriptor type, so
 * paths can be chained across entities, while collection getters return a plain
 * AdaptedPropertyDescriptor and end the typed chain.
 */
using System;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Entity Property Descriptor's are used to identify which properties we need to retrieve along with the entities.
	/// </summary>
	public static partial class EntityPropertyDescriptors
	{
		//*********************************************
		// NctsDeclarationHeaderResultsOfControl
		//*********************************************
		public partial class NctsDeclarationHeaderResultsOfControlPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationHeaderResultsOfControl. It is built from the
			/// entity's Type rather than from a parent and path, so a chain that starts here begins
			/// at the entity itself.
			/// </summary>
			internal static NctsDeclarationHeaderResultsOfControlPropertyDescriptor Instance = new NctsDeclarationHeaderResultsOfControlPropertyDescriptor(typeof(NctsDeclarationHeaderResultsOfControl));
			/// <summary>
			/// Get looks the descriptor up by this string. The compiler does not check it, so it
			/// must stay spelled exactly like the entity property it names.
			/// </summary>
			public AdaptedPropertyDescriptor NctsResultsOfControlID { get { return base.Get("NctsResultsOfControlID"); } }
			/// <summary>
			/// Get&lt;T&gt; returns the header's typed descriptor rather than a plain one, so a
			/// caller can keep going, for example NctsDeclarationHeader followed by one of the
			/// header descriptor's own members.
			/// </summary>
			public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader { get { return base.Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); } }
			public NctsResultsOfControlPropertyDescriptor NctsResultsOfControl { get { return base.Get<NctsResultsOfControlPropertyDescriptor>("NctsResultsOfControl"); } }
		}

		//*********************************************
		// NctsDeclarationHeaderTransitCustomsOffice
		//*********************************************
		public class NctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationHeaderTransitCustomsOffice, created once when
			/// this nested class is initialised and reached internally through Instance.
			/// </summary>
			internal static NctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor Instance = new NctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor(typeof(NctsDeclarationHeaderTransitCustomsOffice));
			/// <summary>
			/// Used when this descriptor is reached from another descriptor. The parent and path
			/// place it within a chain, while the Type constructor below is protected, so outside
			/// code gets the root form only through Instance.
			/// </summary>
			public NctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			/// <summary>
			/// The key of the link row itself. NctsDeclarationHeaderID and EuCustomsOfficeID below
			/// are the two keys it joins.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarationHeaderTransitCustomsOfficeID { get { return base.Get("NctsDeclarationHeaderTransitCustomsOfficeID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationHeaderID { get { return base.Get("NctsDeclarationHeaderID"); } }
			/// <summary>
			/// The ID getter gives a plain descriptor for the key value only. The EuCustomsOffice
			/// getter further down gives an EuCustomsOfficePropertyDescriptor whose members can be
			/// chained.
			/// </summary>
			public AdaptedPropertyDescriptor EuCustomsOfficeID { get { return base.Get("EuCustomsOfficeID"); } }
			public AdaptedPropertyDescriptor TransitArrivalTime { get { return base.Get("TransitArrivalTime"); } }
			/// <summary>
			/// A scalar on the link row, held apart from both joined entities. Selecting it does
			/// not involve either related descriptor.
			/// </summary>
			public AdaptedPropertyDescriptor Order { get { return base.Get("Order"); } }
			public EuCustomsOfficePropertyDescriptor EuCustomsOffice { get { return base.Get<EuCustomsOfficePropertyDescriptor>("EuCustomsOffice"); } }
			/// <summary>
			/// Points back to the header. Because descriptors are made inside getters rather than
			/// stored in fields, header and office references are only followed when a caller walks
			/// them.
			/// </summary>
			public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader { get { return base.Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); } }
		}

		//*********************************************
		// NctsDeclarationItemContainer
		//*********************************************
		public class NctsDeclarationItemContainerPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationItemContainer, built from the entity's Type.
			/// </summary>
			internal static NctsDeclarationItemContainerPropertyDescriptor Instance = new NctsDeclarationItemContainerPropertyDescriptor(typeof(NctsDeclarationItemContainer));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches a container through a path.
			/// </summary>
			public NctsDeclarationItemContainerPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationItemContainerPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsDeclarationItemContainerID { get { return base.Get("NctsDeclarationItemContainerID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return base.Get("NctsDeclarationItemID"); } }
			/// <summary>
			/// ContainerNumber is the only plain data member here. The rest are the container's own
			/// key and the key and navigation to its item.
			/// </summary>
			public AdaptedPropertyDescriptor ContainerNumber { get { return base.Get("ContainerNumber"); } }
			/// <summary>
			/// Back-reference to the owning item. NctsDeclarationItemPropertyDescriptor in turn
			/// exposes NctsDeclarationItemContainers, so container and item point at each other,
			/// which stays harmless because each step is only built on access.
			/// </summary>
			public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get { return base.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); } }
		}

		//*********************************************
		// NctsDeclarationItem
		//*********************************************
		public class NctsDeclarationItemPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationItem. It has the most members in this file and
			/// links to headers, countries, declaration types, payment methods and several child
			/// collections.
			/// </summary>
			internal static NctsDeclarationItemPropertyDescriptor Instance = new NctsDeclarationItemPropertyDescriptor(typeof(NctsDeclarationItem));
			/// <summary>
			/// Chained form, reached from descriptors that hold an item navigation, such as
			/// container, party, document and results of control.
			/// </summary>
			public NctsDeclarationItemPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationItemPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			/// <summary>
			/// Scalar members from here through RowVersion return plain AdaptedPropertyDescriptor
			/// values that can be selected but not chained further.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return base.Get("NctsDeclarationItemID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationHeaderID { get { return base.Get("NctsDeclarationHeaderID"); } }
			/// <summary>
			/// Foreign keys and their navigations are separate members. For example,
			/// NctsDeclarationTypeID gives the key alone, while NctsDeclarationType below gives the
			/// type's typed descriptor.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarationTypeID { get { return base.Get("NctsDeclarationTypeID"); } }
			public AdaptedPropertyDescriptor DestinationCountryID { get { return base.Get("DestinationCountryID"); } }
			public AdaptedPropertyDescriptor DispatchCountryID { get { return base.Get("DispatchCountryID"); } }
			public AdaptedPropertyDescriptor MethodOfPaymentID { get { return base.Get("MethodOfPaymentID"); } }
			public AdaptedPropertyDescriptor ItemNumber { get { return base.Get("ItemNumber"); } }
			public AdaptedPropertyDescriptor GoodsDescription { get { return base.Get("GoodsDescription"); } }
			public AdaptedPropertyDescriptor CommodityCode { get { return base.Get("CommodityCode"); } }
			public AdaptedPropertyDescriptor GrossMass { get { return base.Get("GrossMass"); } }
			public AdaptedPropertyDescriptor NetMass { get { return base.Get("NetMass"); } }
			public AdaptedPropertyDescriptor CommercialReferenceNumber { get { return base.Get("CommercialReferenceNumber"); } }
			public AdaptedPropertyDescriptor UnDangerousGoodsCode { get { return base.Get("UnDangerousGoodsCode"); } }
			/// <summary>
			/// RowVersion is exposed like any other scalar, so a caller that needs it must ask for
			/// it by this getter.
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// DestinationCountry and DispatchCountry both return CountryPropertyDescriptor but
			/// pass different names to Get&lt;T&gt;. The resulting paths therefore stay distinct
			/// even though their member sets are identical.
			/// </summary>
			public CountryPropertyDescriptor DestinationCountry { get { return base.Get<CountryPropertyDescriptor>("DestinationCountry"); } }
			public CountryPropertyDescriptor DispatchCountry { get { return base.Get<CountryPropertyDescriptor>("DispatchCountry"); } }
			/// <summary>
			/// Navigation back to the header that owns this item. It is typed, so header members
			/// can be chained from an item path.
			/// </summary>
			public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader { get { return base.Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); } }
			/// <summary>
			/// Collection members such as this one return a plain AdaptedPropertyDescriptor rather
			/// than the child's typed descriptor, so a path through a collection cannot continue
			/// with typed child members here.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarationItemContainers { get { return base.Get("NctsDeclarationItemContainers"); } }
			public AdaptedPropertyDescriptor NctsDeclarationItemParties { get { return base.Get("NctsDeclarationItemParties"); } }
			public NctsDeclarationTypePropertyDescriptor NctsDeclarationType { get { return base.Get<NctsDeclarationTypePropertyDescriptor>("NctsDeclarationType"); } }
			public AdaptedPropertyDescriptor NctsDocuments { get { return base.Get("NctsDocuments"); } }
			public AdaptedPropertyDescriptor NctsPackages { get { return base.Get("NctsPackages"); } }
			public AdaptedPropertyDescriptor NctsPreviousDocuments { get { return base.Get("NctsPreviousDocuments"); } }
			/// <summary>
			/// The name is spelled SensitiveGoodses both as the getter and in the string, and the
			/// string must keep that exact spelling for the lookup.
			/// </summary>
			public AdaptedPropertyDescriptor SensitiveGoodses { get { return base.Get("SensitiveGoodses"); } }
			public AdaptedPropertyDescriptor SpecialMentions { get { return base.Get("SpecialMentions"); } }
			/// <summary>
			/// Typed navigation to the payment method. MethodOfPaymentID above is its key.
			/// </summary>
			public MethodOfPaymentPropertyDescriptor MethodOfPayment { get { return base.Get<MethodOfPaymentPropertyDescriptor>("MethodOfPayment"); } }
			/// <summary>
			/// Collection of the item's results-of-control link rows. Each row is described by
			/// NctsDeclarationItemResultsOfControlPropertyDescriptor, but that type is not
			/// reachable from this untyped getter.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarationItemResultsOfControls { get { return base.Get("NctsDeclarationItemResultsOfControls"); } }
			public AdaptedPropertyDescriptor NctsUnloadingRemarksItems { get { return base.Get("NctsUnloadingRemarksItems"); } }
		}

		//*********************************************
		// NctsDeclarationItemParty
		//*********************************************
		public class NctsDeclarationItemPartyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationItemParty, a link between one item and one party.
			/// </summary>
			internal static NctsDeclarationItemPartyPropertyDescriptor Instance = new NctsDeclarationItemPartyPropertyDescriptor(typeof(NctsDeclarationItemParty));
			/// <summary>
			/// Chained form, used when the party link is reached through a parent path.
			/// </summary>
			public NctsDeclarationItemPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationItemPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsDeclarationItemPartyID { get { return base.Get("NctsDeclarationItemPartyID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return base.Get("NctsDeclarationItemID"); } }
			/// <summary>
			/// Key of the linked party. NctsParty below is the matching typed navigation.
			/// </summary>
			public AdaptedPropertyDescriptor NctsPartyID { get { return base.Get("NctsPartyID"); } }
			public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get { return base.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); } }
			/// <summary>
			/// Returns NctsPartyPropertyDescriptor, so a path can continue from an item's party
			/// link into the party's own members.
			/// </summary>
			public NctsPartyPropertyDescriptor NctsParty { get { return base.Get<NctsPartyPropertyDescriptor>("NctsParty"); } }
		}

		//*********************************************
		// NctsDeclarationItemResultsOfControl
		//*********************************************
		public class NctsDeclarationItemResultsOfControlPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationItemResultsOfControl, the item-level match to the
			/// header-level results-of-control descriptor at the top of the file.
			/// </summary>
			internal static NctsDeclarationItemResultsOfControlPropertyDescriptor Instance = new NctsDeclarationItemResultsOfControlPropertyDescriptor(typeof(NctsDeclarationItemResultsOfControl));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches this link row through a path.
			/// </summary>
			public NctsDeclarationItemResultsOfControlPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationItemResultsOfControlPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			/// <summary>
			/// Key of the link row itself. The item and results-of-control keys below are the two
			/// ends it joins.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarationItemResultsOfControlID { get { return base.Get("NctsDeclarationItemResultsOfControlID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return base.Get("NctsDeclarationItemID"); } }
			public AdaptedPropertyDescriptor NctsResultsOfControlID { get { return base.Get("NctsResultsOfControlID"); } }
			public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get { return base.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); } }
			/// <summary>
			/// Typed navigation to the shared results-of-control entity. It returns the same
			/// descriptor type as the header-level link does.
			/// </summary>
			public NctsResultsOfControlPropertyDescriptor NctsResultsOfControl { get { return base.Get<NctsResultsOfControlPropertyDescriptor>("NctsResultsOfControl"); } }
		}

		//*********************************************
		// NctsDeclarationPartyBase
		//*********************************************
		public class NctsDeclarationPartyBasePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationPartyBase. This Instance is the only place in
			/// this class that builds one directly, since both constructors are protected.
			/// </summary>
			internal static NctsDeclarationPartyBasePropertyDescriptor Instance = new NctsDeclarationPartyBasePropertyDescriptor(typeof(NctsDeclarationPartyBase));
			/// <summary>
			/// Protected, unlike the chained constructors of the other descriptors, so only this
			/// class and types derived from it can create the chained form.
			/// </summary>
			protected NctsDeclarationPartyBasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			/// <summary>
			/// Passes the entity's Type to the base for the root form. It has no members of its
			/// own, so any chained paths come from derived descriptors.
			/// </summary>
			protected NctsDeclarationPartyBasePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
		}

		//*********************************************
		// NctsDeclarationSeal
		//*********************************************
		public class NctsDeclarationSealPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationSeal, the seals attached to a declaration header.
			/// </summary>
			internal static NctsDeclarationSealPropertyDescriptor Instance = new NctsDeclarationSealPropertyDescriptor(typeof(NctsDeclarationSeal));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches a seal through a path.
			/// </summary>
			public NctsDeclarationSealPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationSealPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			/// <summary>
			/// The key name has no Ncts prefix, and the string matches that name exactly, so it
			/// must not be made consistent with the other keys without the entity changing too.
			/// </summary>
			public AdaptedPropertyDescriptor DeclarationSealID { get { return base.Get("DeclarationSealID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationHeaderID { get { return base.Get("NctsDeclarationHeaderID"); } }
			public AdaptedPropertyDescriptor SealNumber { get { return base.Get("SealNumber"); } }
			/// <summary>
			/// Typed back-reference to the header that owns the seal.
			/// </summary>
			public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader { get { return base.Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); } }
		}

		//*********************************************
		// NctsDeclarationStatus
		//*********************************************
		public class NctsDeclarationStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationStatus, a lookup entity with an ID, a description
			/// and the declarations that use it.
			/// </summary>
			internal static NctsDeclarationStatusPropertyDescriptor Instance = new NctsDeclarationStatusPropertyDescriptor(typeof(NctsDeclarationStatus));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches a status through a path.
			/// </summary>
			public NctsDeclarationStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationStatusPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsDeclarationStatusID { get { return base.Get("NctsDeclarationStatusID"); } }
			/// <summary>
			/// The member name carries a trailing underscore but passes "Description" to Get.
			/// Callers write Description_ while the lookup still uses the entity's Description
			/// property, and the same pattern recurs in the type and error-code descriptors.
			/// </summary>
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
			/// <summary>
			/// Collection of declarations in this status, returned untyped, so it cannot be chained
			/// into declaration members from here.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarations { get { return base.Get("NctsDeclarations"); } }
		}

		//*********************************************
		// NctsDeclarationType
		//*********************************************
		public class NctsDeclarationTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDeclarationType, referenced by declarations, items and error
			/// responses.
			/// </summary>
			internal static NctsDeclarationTypePropertyDescriptor Instance = new NctsDeclarationTypePropertyDescriptor(typeof(NctsDeclarationType));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches a declaration type through a
			/// path.
			/// </summary>
			public NctsDeclarationTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDeclarationTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsDeclarationTypeID { get { return base.Get("NctsDeclarationTypeID"); } }
			/// <summary>
			/// Code and Description_ are the lookup values. Code passes its own name unchanged,
			/// unlike Description_.
			/// </summary>
			public AdaptedPropertyDescriptor Code { get { return base.Get("Code"); } }
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
			public AdaptedPropertyDescriptor NctsDeclarations { get { return base.Get("NctsDeclarations"); } }
			/// <summary>
			/// Unlike status, a declaration type exposes two back collections, one for declarations
			/// and one for items, and both are untyped.
			/// </summary>
			public AdaptedPropertyDescriptor NctsDeclarationItems { get { return base.Get("NctsDeclarationItems"); } }
		}

		//*********************************************
		// NctsDocument
		//*********************************************
		public class NctsDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsDocument, the documents attached to a declaration item.
			/// </summary>
			internal static NctsDocumentPropertyDescriptor Instance = new NctsDocumentPropertyDescriptor(typeof(NctsDocument));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches a document through a path.
			/// </summary>
			public NctsDocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsDocumentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsDocumentID { get { return base.Get("NctsDocumentID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return base.Get("NctsDeclarationItemID"); } }
			/// <summary>
			/// Key of the produced-document code. The typed navigation NctsProducedDocumentCode
			/// below leads to its members.
			/// </summary>
			public AdaptedPropertyDescriptor NctsProducedDocumentCodeID { get { return base.Get("NctsProducedDocumentCodeID"); } }
			public AdaptedPropertyDescriptor Reference { get { return base.Get("Reference"); } }
			/// <summary>
			/// Reference and OtherInformation are the document's plain data members.
			/// </summary>
			public AdaptedPropertyDescriptor OtherInformation { get { return base.Get("OtherInformation"); } }
			public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get { return base.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); } }
			public NctsProducedDocumentCodePropertyDescriptor NctsProducedDocumentCode { get { return base.Get<NctsProducedDocumentCodePropertyDescriptor>("NctsProducedDocumentCode"); } }
		}

		//*********************************************
		// NctsErrorCode
		//*********************************************
		public class NctsErrorCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsErrorCode, referenced from error details.
			/// </summary>
			internal static NctsErrorCodePropertyDescriptor Instance = new NctsErrorCodePropertyDescriptor(typeof(NctsErrorCode));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches an error code through a path.
			/// </summary>
			public NctsErrorCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsErrorCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsErrorCodeID { get { return base.Get("NctsErrorCodeID"); } }
			public AdaptedPropertyDescriptor Code { get { return base.Get("Code"); } }
			/// <summary>
			/// Value is a plain scalar alongside Code, and each passes its own name to Get.
			/// </summary>
			public AdaptedPropertyDescriptor Value { get { return base.Get("Value"); } }
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
		}

		//*********************************************
		// NctsErrorDataItemCode
		//*********************************************
		public class NctsErrorDataItemCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsErrorDataItemCode. It has no navigation members, so any
			/// chain reaching it ends at its scalars.
			/// </summary>
			internal static NctsErrorDataItemCodePropertyDescriptor Instance = new NctsErrorDataItemCodePropertyDescriptor(typeof(NctsErrorDataItemCode));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches this code through a path.
			/// </summary>
			public NctsErrorDataItemCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsErrorDataItemCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsErrorDataItemCodeID { get { return base.Get("NctsErrorDataItemCodeID"); } }
			public AdaptedPropertyDescriptor Code { get { return base.Get("Code"); } }
			/// <summary>
			/// Description_ again maps to the entity property "Description".
			/// </summary>
			public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
		}

		//*********************************************
		// NctsErrorDetail
		//*********************************************
		public class NctsErrorDetailPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsErrorDetail, one entry of an error response with links to
			/// its response, error code and rule condition.
			/// </summary>
			internal static NctsErrorDetailPropertyDescriptor Instance = new NctsErrorDetailPropertyDescriptor(typeof(NctsErrorDetail));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches an error detail through a path.
			/// </summary>
			public NctsErrorDetailPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			/// <summary>
			/// The property named Type in this class does not disturb this parameter, because C#
			/// resolves parameter types by type name, which gives System.Type here.
			/// </summary>
			protected NctsErrorDetailPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsErrorDetailID { get { return base.Get("NctsErrorDetailID"); } }
			public AdaptedPropertyDescriptor NctsErrorResponseID { get { return base.Get("NctsErrorResponseID"); } }
			public AdaptedPropertyDescriptor NctsErrorCodeID { get { return base.Get("NctsErrorCodeID"); } }
			public AdaptedPropertyDescriptor NctsRuleConditionID { get { return base.Get("NctsRuleConditionID"); } }
			/// <summary>
			/// Type, Pointer, FormattedError, Reason and OriginalValue are plain scalars of the
			/// detail.
			/// </summary>
			public AdaptedPropertyDescriptor Type { get { return base.Get("Type"); } }
			public AdaptedPropertyDescriptor Pointer { get { return base.Get("Pointer"); } }
			public AdaptedPropertyDescriptor FormattedError { get { return base.Get("FormattedError"); } }
			public AdaptedPropertyDescriptor Reason { get { return base.Get("Reason"); } }
			public AdaptedPropertyDescriptor OriginalValue { get { return base.Get("OriginalValue"); } }
			/// <summary>
			/// Three typed navigations follow, each matching one of the keys above: response, error
			/// code and rule condition.
			/// </summary>
			public NctsErrorResponsePropertyDescriptor NctsErrorResponse { get { return base.Get<NctsErrorResponsePropertyDescriptor>("NctsErrorResponse"); } }
			public NctsErrorCodePropertyDescriptor NctsErrorCode { get { return base.Get<NctsErrorCodePropertyDescriptor>("NctsErrorCode"); } }
			public NctsRuleConditionPropertyDescriptor NctsRuleCondition { get { return base.Get<NctsRuleConditionPropertyDescriptor>("NctsRuleCondition"); } }
		}

		//*********************************************
		// NctsErrorResponse
		//*********************************************
		public class NctsErrorResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Root descriptor for NctsErrorResponse, which carries keys for a declaration, an
			/// arrival and unloading remarks, plus a declaration type.
			/// </summary>
			internal static NctsErrorResponsePropertyDescriptor Instance = new NctsErrorResponsePropertyDescriptor(typeof(NctsErrorResponse));
			/// <summary>
			/// Chained form, taken when a parent descriptor reaches an error response through a
			/// path.
			/// </summary>
			public NctsErrorResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			protected NctsErrorResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor NctsErrorResponseID { get { return base.Get("NctsErrorResponseID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationID { get { return base.Get("NctsDeclarationID"); } }
			/// <summary>
			/// The key is named ArrivalID while its navigation is named NctsArrival, and each
			/// getter passes its own string, so the two names cannot be derived from each other.
			/// </summary>
			public AdaptedPropertyDescriptor ArrivalID { get { return base.Get("ArrivalID"); } }
			public AdaptedPropertyDescriptor NctsUnloadingRemarksID { get { return base.Get("NctsUnloadingRemarksID"); } }
			public AdaptedPropertyDescriptor NctsDeclarationTypeID { get { return base.Get("NctsDeclarationTypeID"); } }
			/// <summary>
			/// Mrn, RejectionDate, ActionToBeTaken and RejectionReason are the response's plain
			/// data members.
			/// </summary>
			public AdaptedPropertyDescriptor Mrn { get { return base.Get("Mrn"); } }
			public AdaptedPropertyDescriptor RejectionDate { get { return base.Get("RejectionDate"); } }
			public AdaptedPropertyDescriptor ActionToBeTaken { get { return base.Get("ActionToBeTaken"); } }
			public AdaptedPropertyDescriptor RejectionReason { get { return base.Get("RejectionReason"); } }
			public NctsArrivalPropertyDescriptor NctsArrival { get { return base.Get<NctsArrivalPropertyDescriptor>("NctsArrival"); } }
			public NctsDeclarationPropertyDescriptor NctsDeclaration { get { return base.Get<NctsDeclarationPropertyDescriptor>("NctsDeclaration"); } }
			public NctsDeclarationTypePropertyDescriptor NctsDeclarationType { get { return base.Get<NctsDeclarationTypePropertyDescriptor>("NctsDeclarationType"); } }
			/// <summary>
			/// Untyped collection of the response's details. NctsErrorDetailPropertyDescriptor, in
			/// turn, navigates back to the response with a typed getter.
			/// </summary>
			public AdaptedPropertyDescriptor NctsErrorDetails { get { return base.Get("NctsErrorDetails"); } }
			/// <summary>
			/// Typed navigation to the unloading remarks header, matching the
			/// NctsUnloadingRemarksID key.
			/// </summary>
			public NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader { get { return base.Get<NctsUnloadingRemarksHeaderPropertyDescriptor>("NctsUnloadingRemarksHeader"); } }
		}

		//*********************************************
		// NctsEvent
		//*********************************************
		public partial class NctsEventPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Chained form for NctsEvent, taken when a parent descriptor reaches an event through
			/// a path.
			/// </summary>
			public NctsEventPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
			/// <summary>
			/// Root form, protected, so only this class and derived descriptors can create an event
			/// descriptor from the entity's Type.
			/// </summary>
			protected NctsEventPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
			public AdaptedPropertyDescriptor EventID { get { return base.Get("EventID"); } }
			public AdaptedPropertyDescriptor ArrivalID { get { return base.Get("ArrivalID"); } }
			public AdaptedPropertyDescriptor CountryID { get { return base.Get("CountryID"); } }
			public AdaptedPropertyDescriptor Place { get { return base.Get("Place"); } }
			/// <summary>
			/// IsAlreadyInNcts and ItemNumber are plain scalars of the event, selected like any
			/// other member.
			/// </summary>
			public AdaptedPropertyDescriptor IsAlreadyInNcts { get { return base.Get("IsAlreadyInNcts"); } }
			public AdaptedPropertyDescriptor ItemNumber { get { return base.Get("ItemNumber"); } }
			public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
			/// <summary>
			/// Typed navigation to the arrival the event belongs to. The matching key is ArrivalID.
			/// </summary>
			public NctsArrivalPropertyDescriptor NctsArrival { get { return base.Get<NctsArrivalPropertyDescriptor>("NctsArrival"); } }
			public CountryPropertyDescriptor Country { get { return base.Get<CountryPropertyDescriptor>("Country"); } }
			/// <summary>
			/// NctsIncident and NctsTranshipment are single typed navigations rather than
			/// collections, so their members can be chained directly from an event path.
			/// </summary>
			public NctsIncidentPropertyDescriptor NctsIncident { get { return base.Get<NctsIncidentPropertyDescriptor>("NctsIncident"); } }
			public NctsTranshipmentPropertyDescriptor NctsTranshipment { get { return base.Get<NctsTranshipmentPropertyDescriptor>("NctsTranshipment"); } }
		}
	}
}
