/*
 * Declares, inside the static EntityPropertyDescriptors container, one descriptor class per
 * entity, from SadHeader and its link rows through SadResponse, Seal, SecureUser, Shed and
 * Shipment. Each class offers one read-only property per entity member. The getter passes a key
 * string to the inherited Get, or to Get<T> when the member leads to another entity, so typed
 * paths such as SadHeaderPartyPropertyDescriptor.Instance.SadHeader.AcceptanceSummary can be
 * chained. A static Instance field holds a root descriptor built from the entity's Type through
 * the protected constructor. The public constructor instead takes a parent descriptor and a
 * property path, so a descriptor can sit below another one.
 */
using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
using CYRETIX.Common;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {

    public partial class SadHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// Typed navigation. Because Get&lt;T&gt; returns the result as
      /// AcceptanceSummaryPropertyDescriptor, callers can keep descending by C# member instead of
      /// by string. Nothing in this class stores the result, so each read of the property calls Get
      /// again.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.AcceptanceSummaryPropertyDescriptor AcceptanceSummary { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.AcceptanceSummaryPropertyDescriptor>("AcceptanceSummary"); }}

      /// <summary>
      /// Same typed-navigation pattern for the declared warehouse site. The key is a plain literal,
      /// so the compiler does not check it against SadHeader's members. The Self properties further
      /// down get their keys from lambdas, and the compiler does check those.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.DeclaredWarehouseSitePropertyDescriptor DeclaredWarehouseSite { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.DeclaredWarehouseSitePropertyDescriptor>("DeclaredWarehouseSite"); }}

      /// <summary>
      /// Root descriptor for SadHeader, created from typeof(SadHeader) when the class's statics
      /// first initialize. It is the only static field in the class, so no initialization-order
      /// question arises. Paths for SadHeader start here and descend through the navigation
      /// properties above.
      /// </summary>
      internal static SadHeaderPropertyDescriptor Instance = new SadHeaderPropertyDescriptor(typeof(SadHeader));
    }



    /// <summary>
    /// Describes the row that links one SadHeader to one AIStatement. It has its own ID, the two
    /// foreign-key columns, an IsDeleted flag on the link row itself, and a typed navigation to
    /// each end.
    /// </summary>
    public class SadHeaderAiStatementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// Places this descriptor under pParentDescriptor at pPropertyPath. Both values go straight
      /// to the base constructor, and this class adds no state of its own.
      /// </summary>
      public SadHeaderAiStatementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      /// <summary>
      /// Builds a root from an entity Type. Because it is protected, only this class and its
      /// subclasses can call it; inside this class the only caller is Instance below.
      /// </summary>
      protected SadHeaderAiStatementPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// Returned untyped, like every scalar column in this file. Nothing typed can be chained
      /// below it; a path ends at this member.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaderAiStatementID { get {return this.Get("SadHeaderAiStatementID"); }}

      public AdaptedPropertyDescriptor SadHeaderID { get {return this.Get("SadHeaderID"); }}

      /// <summary>
      /// The foreign-key column is spelled AiStatementID, while the navigation below is spelled
      /// AIStatement. Both keys are passed exactly as written, so the difference in case has to be
      /// kept when either one is used or changed.
      /// </summary>
      public AdaptedPropertyDescriptor AiStatementID { get {return this.Get("AiStatementID"); }}

      public AdaptedPropertyDescriptor IsDeleted { get {return this.Get("IsDeleted"); }}

      /// <summary>
      /// Typed navigation to the linked statement, returned as AIStatementPropertyDescriptor so
      /// that the statement's own members can be reached from the link row.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.AIStatementPropertyDescriptor AIStatement { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.AIStatementPropertyDescriptor>("AIStatement"); }}

      /// <summary>
      /// Back-navigation to the owning header. Because it is typed as SadHeaderPropertyDescriptor,
      /// AcceptanceSummary and DeclaredWarehouseSite can be reached from a link row, for example
      /// Instance.SadHeader.DeclaredWarehouseSite.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader"); }}

      /// <summary>
      /// Root descriptor for SadHeaderAiStatement, built once from its Type through the protected
      /// constructor.
      /// </summary>
      internal static SadHeaderAiStatementPropertyDescriptor Instance = new SadHeaderAiStatementPropertyDescriptor(typeof(SadHeaderAiStatement));
    }



    /// <summary>
    /// Same link-row shape as SadHeaderAiStatementPropertyDescriptor: own ID, SadHeaderID, an ID
    /// for the other end, IsDeleted, and typed navigations to both ends. Here the other end is a
    /// Document.
    /// </summary>
    public class SadHeaderDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public SadHeaderDocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadHeaderDocumentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SadHeaderDocumentID { get {return this.Get("SadHeaderDocumentID"); }}

      public AdaptedPropertyDescriptor SadHeaderID { get {return this.Get("SadHeaderID"); }}

      public AdaptedPropertyDescriptor DocumentID { get {return this.Get("DocumentID"); }}

      public AdaptedPropertyDescriptor IsDeleted { get {return this.Get("IsDeleted"); }}

      /// <summary>
      /// Typed navigation to the linked document, so document members can be reached from the link
      /// row by name.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.DocumentPropertyDescriptor Document { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.DocumentPropertyDescriptor>("Document"); }}

      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader"); }}

      internal static SadHeaderDocumentPropertyDescriptor Instance = new SadHeaderDocumentPropertyDescriptor(typeof(SadHeaderDocument));
    }



    /// <summary>
    /// Same link-row shape again, this time joining a SadHeader to a FecFailure.
    /// </summary>
    public class SadHeaderFecFailurePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public SadHeaderFecFailurePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadHeaderFecFailurePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SadHeaderFecFailureID { get {return this.Get("SadHeaderFecFailureID"); }}

      public AdaptedPropertyDescriptor SadHeaderID { get {return this.Get("SadHeaderID"); }}

      public AdaptedPropertyDescriptor FecFailureID { get {return this.Get("FecFailureID"); }}

      public AdaptedPropertyDescriptor IsDeleted { get {return this.Get("IsDeleted"); }}

      /// <summary>
      /// Typed navigation to the failure record, returned as FecFailurePropertyDescriptor.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.FecFailurePropertyDescriptor FecFailure { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.FecFailurePropertyDescriptor>("FecFailure"); }}

      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader"); }}

      /// <summary>
      /// Root descriptor for SadHeaderFecFailure, created from its Type.
      /// </summary>
      internal static SadHeaderFecFailurePropertyDescriptor Instance = new SadHeaderFecFailurePropertyDescriptor(typeof(SadHeaderFecFailure));
    }



    /// <summary>
    /// Link row between a header and a party. Unlike the other link rows, it has no IsDeleted key.
    /// It has one PartyID column but several typed party navigations, each under its own key and
    /// descriptor type, so a path has to name the role it wants.
    /// </summary>
    public class SadHeaderPartyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public SadHeaderPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadHeaderPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SadHeaderPartyID { get {return this.Get("SadHeaderPartyID"); }}

      public AdaptedPropertyDescriptor SadHeaderID { get {return this.Get("SadHeaderID"); }}

      public AdaptedPropertyDescriptor PartyID { get {return this.Get("PartyID"); }}

      /// <summary>
      /// ConsigneeParty, ConsignorParty, DeclarantParty and PremisesParty each return a different
      /// descriptor type. Members that exist only on one role's descriptor are reachable only
      /// through that role's navigation.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.ConsigneePartyPropertyDescriptor ConsigneeParty { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.ConsigneePartyPropertyDescriptor>("ConsigneeParty"); }}

      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.ConsignorPartyPropertyDescriptor ConsignorParty { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.ConsignorPartyPropertyDescriptor>("ConsignorParty"); }}

      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.DeclarantPartyPropertyDescriptor DeclarantParty { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.DeclarantPartyPropertyDescriptor>("DeclarantParty"); }}

      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.PremisesPartyPropertyDescriptor PremisesParty { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.PremisesPartyPropertyDescriptor>("PremisesParty"); }}

      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader"); }}

      /// <summary>
      /// Both the key and the property carry the Quasalix prefix, and they must match as written.
      /// The key, like the others, is a literal that is not checked when compiling.
      /// </summary>
      public CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.QuasalixSupervisingOfficePartyPropertyDescriptor QuasalixSupervisingOfficeParty { get {return this.Get<CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.QuasalixSupervisingOfficePartyPropertyDescriptor>("QuasalixSupervisingOfficeParty"); }}

      internal static SadHeaderPartyPropertyDescriptor Instance = new SadHeaderPartyPropertyDescriptor(typeof(SadHeaderParty));
    }


    /// <summary>
    /// Describes a response to a SAD header. It has scalar columns, a typed back-navigation to the
    /// header, a typed response-type navigation, and two untyped response collections.
    /// </summary>
    public class SadResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public SadResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SadResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SadResponseID { get {return this.Get("SadResponseID"); }}
      /// <summary>
      /// ResponseType is the plain column. TypeOfResponse further down is the typed navigation,
      /// returned as ResponseTypePropertyDescriptor; use that one to reach the members of the
      /// response type.
      /// </summary>
      public AdaptedPropertyDescriptor ResponseType { get {return this.Get("ResponseType"); }}
      public AdaptedPropertyDescriptor SadHeaderID { get {return this.Get("SadHeaderID"); }}
      public AdaptedPropertyDescriptor ResponseTime { get {return this.Get("ResponseTime"); }}
      public AdaptedPropertyDescriptor RowVersion { get {return this.Get("RowVersion"); }}
      /// <summary>
      /// This getter names SadHeaderPropertyDescriptor without the namespace prefix used in the
      /// classes above. Both forms resolve to the same nested type inside
      /// EntityPropertyDescriptors.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader { get {return this.Get<SadHeaderPropertyDescriptor>("SadHeader"); }}

      /// <summary>
      /// SadErrorResponses and SadAcceptanceResponses come back as plain AdaptedPropertyDescriptor.
      /// From here a path cannot descend into the error or acceptance rows by C# member.
      /// </summary>
      public AdaptedPropertyDescriptor SadErrorResponses { get {return this.Get("SadErrorResponses"); }}

      public ResponseTypePropertyDescriptor TypeOfResponse { get {return this.Get<ResponseTypePropertyDescriptor>("TypeOfResponse"); }}

      public AdaptedPropertyDescriptor SadAcceptanceResponses { get {return this.Get("SadAcceptanceResponses"); }}


      internal static SadResponsePropertyDescriptor Instance = new SadResponsePropertyDescriptor(typeof(SadResponse));
    }
    /// <summary>
    /// Unlike the SAD classes above, this descriptor has only scalar columns and untyped
    /// collections. The party ID columns (consignor, consignee, carrier, lodging person, notify
    /// party) have no typed navigations, so paths to those parties cannot be chained from here.
    /// </summary>
    public class SafetyAndSecurityDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public SafetyAndSecurityDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SafetyAndSecurityDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SafetyAndSecurityDeclarationID { get {return this.Get("SafetyAndSecurityDeclarationID"); }}

      public AdaptedPropertyDescriptor LocalReferenceNumber { get {return this.Get("LocalReferenceNumber"); }}

      public AdaptedPropertyDescriptor MovementReferenceNumber { get {return this.Get("MovementReferenceNumber"); }}

      /// <summary>
      /// StatusCode, StatusDescription and StatusDateTime are three independent keys. This class
      /// does not tie them together.
      /// </summary>
      public AdaptedPropertyDescriptor StatusCode { get {return this.Get("StatusCode"); }}

      public AdaptedPropertyDescriptor StatusDescription { get {return this.Get("StatusDescription"); }}

      public AdaptedPropertyDescriptor StatusDateTime { get {return this.Get("StatusDateTime"); }}

      public AdaptedPropertyDescriptor ConsignorID { get {return this.Get("ConsignorID"); }}

      public AdaptedPropertyDescriptor ConsigneeID { get {return this.Get("ConsigneeID"); }}

      public AdaptedPropertyDescriptor CarrierID { get {return this.Get("CarrierID"); }}

      public AdaptedPropertyDescriptor PersonLodgingEnsID { get {return this.Get("PersonLodgingEnsID"); }}

      public AdaptedPropertyDescriptor NotifyPartyID { get {return this.Get("NotifyPartyID"); }}

      public AdaptedPropertyDescriptor ItemData { get {return this.Get("ItemData"); }}

      /// <summary>
      /// An untyped collection key whose name is the join of the two entity names. Like ItemData
      /// above, nothing below it is reachable by typed member.
      /// </summary>
      public AdaptedPropertyDescriptor JobTaskStatusSafetyAndSecurityDeclarations { get {return this.Get("JobTaskStatusSafetyAndSecurityDeclarations"); }}


      internal static SafetyAndSecurityDeclarationPropertyDescriptor Instance = new SafetyAndSecurityDeclarationPropertyDescriptor(typeof(SafetyAndSecurityDeclaration));
    }
    /// <summary>
    /// Flat code-list descriptor: an ID, Code, Title, Description and ActiveTo, with no
    /// navigations.
    /// </summary>
    public class SdcCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public SdcCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SdcCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SdcCodeID { get {return this.Get("SdcCodeID"); }}

      public AdaptedPropertyDescriptor Code { get {return this.Get("Code"); }}

      public AdaptedPropertyDescriptor Title { get {return this.Get("Title"); }}

      /// <summary>
      /// The C# name has a trailing underscore, but the key passed is Description without it.
      /// Callers write Description_, while the lookup uses Description.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ { get {return this.Get("Description"); }}

      public AdaptedPropertyDescriptor ActiveTo { get {return this.Get("ActiveTo"); }}


      internal static SdcCodePropertyDescriptor Instance = new SdcCodePropertyDescriptor(typeof(SdcCode));
    }
    /// <summary>
    /// Describes a seal on a SAD header: its ID, the header foreign key, the seal number,
    /// RowVersion, and a typed back-navigation to the header.
    /// </summary>
    public class SealPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public SealPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SealPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SealID { get {return this.Get("SealID"); }}
      public AdaptedPropertyDescriptor SadHeaderID { get {return this.Get("SadHeaderID"); }}
      public AdaptedPropertyDescriptor SealNumber { get {return this.Get("SealNumber"); }}
      public AdaptedPropertyDescriptor RowVersion { get {return this.Get("RowVersion"); }}
      /// <summary>
      /// Typed back-navigation, so the header's members can be reached from a seal path, for
      /// example Instance.SadHeader.AcceptanceSummary.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader { get {return this.Get<SadHeaderPropertyDescriptor>("SadHeader"); }}


      internal static SealPropertyDescriptor Instance = new SealPropertyDescriptor(typeof(Seal));
    }
    /// <summary>
    /// Derives directly from AdaptedPropertyDescriptor, so it sits outside the
    /// CYRETIXBusinessObjectPropertyDescriptor hierarchy that every other descriptor in this file
    /// uses. Its keys overlap those of UserPropertyDescriptor, but it adds credential, Windows
    /// identity and audit columns, and its only typed navigation is Site.
    /// </summary>
    public class SecureUserPropertyDescriptor : AdaptedPropertyDescriptor {

      public SecureUserPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SecureUserPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor UserID { get {return this.Get("UserID"); }}

      public AdaptedPropertyDescriptor OrganisationID { get {return this.Get("OrganisationID"); }}

      public AdaptedPropertyDescriptor TeamID { get {return this.Get("TeamID"); }}

      public AdaptedPropertyDescriptor SiteID { get {return this.Get("SiteID"); }}

      public AdaptedPropertyDescriptor UserName { get {return this.Get("UserName"); }}

      public AdaptedPropertyDescriptor FullName { get {return this.Get("FullName"); }}

      public AdaptedPropertyDescriptor Password { get {return this.Get("Password"); }}

      public AdaptedPropertyDescriptor Salt { get {return this.Get("Salt"); }}

      public AdaptedPropertyDescriptor IsActive { get {return this.Get("IsActive"); }}

      public AdaptedPropertyDescriptor DomainName { get {return this.Get("DomainName"); }}

      public AdaptedPropertyDescriptor IsActiveDirectoryUser { get {return this.Get("IsActiveDirectoryUser"); }}

      /// <summary>
      /// The key is spelled Extention, and this spelling must be kept wherever the key is used,
      /// because lookup is by the literal string.
      /// </summary>
      public AdaptedPropertyDescriptor Extention { get {return this.Get("Extention"); }}

      public AdaptedPropertyDescriptor MobilePhone { get {return this.Get("MobilePhone"); }}

      public AdaptedPropertyDescriptor CreatedOn { get {return this.Get("CreatedOn"); }}

      public AdaptedPropertyDescriptor CreatedBy { get {return this.Get("CreatedBy"); }}

      public AdaptedPropertyDescriptor ModifiedOn { get {return this.Get("ModifiedOn"); }}

      public AdaptedPropertyDescriptor ModifiedBy { get {return this.Get("ModifiedBy"); }}

      public AdaptedPropertyDescriptor EmailAddress { get {return this.Get("EmailAddress"); }}

      public AdaptedPropertyDescriptor WindowsSID { get {return this.Get("WindowsSID"); }}

      public AdaptedPropertyDescriptor AllowImpersonation { get {return this.Get("AllowImpersonation"); }}

      public AdaptedPropertyDescriptor ExternalId { get {return this.Get("ExternalId"); }}

      public AdaptedPropertyDescriptor RowVersion { get {return this.Get("RowVersion"); }}

      public AdaptedPropertyDescriptor UserPrincipalName { get {return this.Get("UserPrincipalName"); }}

      /// <summary>
      /// Untyped collection key, so role memberships cannot be walked by typed member from this
      /// descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor RoleMemberships { get {return this.Get("RoleMemberships"); }}

      /// <summary>
      /// The only typed navigation on this class, returned as SitePropertyDescriptor.
      /// </summary>
      public SitePropertyDescriptor Site { get {return this.Get<SitePropertyDescriptor>("Site"); }}


      internal static SecureUserPropertyDescriptor Instance = new SecureUserPropertyDescriptor(typeof(SecureUser));
    }
    /// <summary>
    /// Describes sensitive goods on an NCTS declaration item: an ID, the item foreign key, Code,
    /// Quantity, a typed back-navigation to the item, and an extra DisplayQuantity member.
    /// </summary>
    public class SensitiveGoodsPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// Instead of a literal key, this uses the name of the member that the lambda x =&gt;
      /// x.DisplayQuantity selects, obtained through ExtentionMethods.GetMemberName. A rename of
      /// this property therefore changes the key along with it.
      /// </summary>
      public AdaptedPropertyDescriptor DisplayQuantity { get {return this.Get(CYRETIX.Common.ExtentionMethods.GetMemberName<SensitiveGoodsPropertyDescriptor, AdaptedPropertyDescriptor>(SensitiveGoods,x =>x.DisplayQuantity)); }}

      public SensitiveGoodsPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected SensitiveGoodsPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor SensitiveGoodsID { get {return this.Get("SensitiveGoodsID"); }}

      public AdaptedPropertyDescriptor NctsDeclarationItemID { get {return this.Get("NctsDeclarationItemID"); }}

      public AdaptedPropertyDescriptor Code { get {return this.Get("Code"); }}

      public AdaptedPropertyDescriptor Quantity { get {return this.Get("Quantity"); }}

      /// <summary>
      /// Typed back-navigation to the declaration item, returned as
      /// NctsDeclarationItemPropertyDescriptor.
      /// </summary>
      public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get {return this.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); }}


      internal static SensitiveGoodsPropertyDescriptor Instance = new SensitiveGoodsPropertyDescriptor(typeof(SensitiveGoods));
    }
    /// <summary>
    /// Describes a shed. It has address, contact and audit columns, two untyped inventory
    /// collections, and two pairs of location navigations.
    /// </summary>
    public class ShedPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      public ShedPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ShedPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ShedID { get {return this.Get("ShedID"); }}

      public AdaptedPropertyDescriptor UnLocationID { get {return this.Get("UnLocationID"); }}

      public AdaptedPropertyDescriptor CountryID { get {return this.Get("CountryID"); }}

      public AdaptedPropertyDescriptor Code { get {return this.Get("Code"); }}

      /// <summary>
      /// The C# name has a trailing underscore, but the key is Name. Callers write Name_, while the
      /// lookup uses Name.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get {return this.Get("Name"); }}

      public AdaptedPropertyDescriptor Email { get {return this.Get("Email"); }}

      public AdaptedPropertyDescriptor ShedLocation { get {return this.Get("ShedLocation"); }}

      public AdaptedPropertyDescriptor Street1 { get {return this.Get("Street1"); }}

      public AdaptedPropertyDescriptor Street2 { get {return this.Get("Street2"); }}

      public AdaptedPropertyDescriptor Street3 { get {return this.Get("Street3"); }}

      public AdaptedPropertyDescriptor City { get {return this.Get("City"); }}

      public AdaptedPropertyDescriptor State { get {return this.Get("State"); }}

      public AdaptedPropertyDescriptor PostCode { get {return this.Get("PostCode"); }}

      public AdaptedPropertyDescriptor Telephone { get {return this.Get("Telephone"); }}

      public AdaptedPropertyDescriptor Fax { get {return this.Get("Fax"); }}

      public AdaptedPropertyDescriptor Notes { get {return this.Get("Notes"); }}

      public AdaptedPropertyDescriptor IsActive { get {return this.Get("IsActive"); }}

      public AdaptedPropertyDescriptor CreatedOn { get {return this.Get("CreatedOn"); }}

      public AdaptedPropertyDescriptor CreatedBy { get {return this.Get("CreatedBy"); }}

      public AdaptedPropertyDescriptor ModifiedOn { get {return this.Get("ModifiedOn"); }}

      public AdaptedPropertyDescriptor ModifiedBy { get {return this.Get("ModifiedBy"); }}

      public AdaptedPropertyDescriptor RowVersion { get {return this.Get("RowVersion"); }}

      public AdaptedPropertyDescriptor AgentInventories { get {return this.Get("AgentInventories"); }}

      /// <summary>
      /// UnLocation and ShedUnLocation both return UnLocationPropertyDescriptor, but under
      /// different keys. They are two separate navigations, and the one picked decides which
      /// location the path follows.
      /// </summary>
      public UnLocationPropertyDescriptor UnLocation { get {return this.Get<UnLocationPropertyDescriptor>("UnLocation"); }}

      public CountryPropertyDescriptor Country { get {return this.Get<CountryPropertyDescriptor>("Country"); }}

      public UnLocationPropertyDescriptor ShedUnLocation { get {return this.Get<UnLocationPropertyDescriptor>("ShedUnLocation"); }}

      /// <summary>
      /// ShedCountry and Country (above) are the same pairing for countries: the same descriptor
      /// type under two keys.
      /// </summary>
      public CountryPropertyDescriptor ShedCountry { get {return this.Get<CountryPropertyDescriptor>("ShedCountry"); }}

      public AdaptedPropertyDescriptor ErtsInventories { get {return this.Get("ErtsInventories"); }}


      internal static ShedPropertyDescriptor Instance = new ShedPropertyDescriptor(typeof(Shed));
    }
    public partial class ShipmentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      /// <summary>
      /// The key comes from Utilities.GetMemberName over the lambda x =&gt; x.Self on Shipment. A
      /// rename of Shipment.Self stops this line compiling instead of leaving a stale literal. This
      /// is a different helper from the ExtentionMethods overload used for DisplayQuantity.
      /// </summary>
      public AdaptedPropertyDescriptor Self { get {return this.Get(CYRETIX.Common.Utilities.GetMemberName<Shipment>(x =>x.Self)); }}

      public ShipmentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ShipmentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// From here on every Shipment member is an untyped scalar. Foreign keys such as
      /// ConsolidationID, OriginUnLocationID and AirCarrierID have no typed navigation in this
      /// class.
      /// </summary>
      public AdaptedPropertyDescriptor ShipmentID { get {return this.Get("ShipmentID"); }}

      public AdaptedPropertyDescriptor ShipmentTypeID { get {return this.Get("ShipmentTypeID"); }}

      public AdaptedPropertyDescriptor ShipmentCategoryID { get {return this.Get("ShipmentCategoryID"); }}

      public AdaptedPropertyDescriptor ShipmentStateID { get {return this.Get("ShipmentStateID"); }}

      public AdaptedPropertyDescriptor ConsolidationID { get {return this.Get("ConsolidationID"); }}

      public AdaptedPropertyDescriptor OriginUnLocationID { get {return this.Get("OriginUnLocationID"); }}

      public AdaptedPropertyDescriptor DestinationUnLocationID { get {return this.Get("DestinationUnLocationID"); }}

      public AdaptedPropertyDescriptor ConsignorAccountID { get {return this.Get("ConsignorAccountID"); }}

      public AdaptedPropertyDescriptor ConsigneeAccountID { get {return this.Get("ConsigneeAccountID"); }}

      public AdaptedPropertyDescriptor AirCarrierID { get {return this.Get("AirCarrierID"); }}

      public AdaptedPropertyDescriptor OceanCarrierID { get {return this.Get("OceanCarrierID"); }}

      public AdaptedPropertyDescriptor DeliveryDestinationUnLocationID { get {return this.Get("DeliveryDestinationUnLocationID"); }}

      public AdaptedPropertyDescriptor DeliveryTransportCountryID { get {return this.Get("DeliveryTransportCountryID"); }}

      public AdaptedPropertyDescriptor DeliveryTransportModeID { get {return this.Get("DeliveryTransportModeID"); }}

      public AdaptedPropertyDescriptor DeliveryDestinationShedID { get {return this.Get("DeliveryDestinationShedID"); }}

      public AdaptedPropertyDescriptor ShipmentReference { get {return this.Get("ShipmentReference"); }}

      public AdaptedPropertyDescriptor FlightNumber { get {return this.Get("FlightNumber"); }}

      public AdaptedPropertyDescriptor ShipmentDate { get {return this.Get("ShipmentDate"); }}

      public AdaptedPropertyDescriptor Packages { get {return this.Get("Packages"); }}

      public AdaptedPropertyDescriptor GrossWeight { get {return this.Get("GrossWeight"); }}

      public AdaptedPropertyDescriptor GoodsDescription { get {return this.Get("GoodsDescription"); }}

      /// <summary>
      /// Master and House are untyped like the columns above, so nothing typed can be chained below
      /// them from this descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor Master { get {return this.Get("Master"); }}

      public AdaptedPropertyDescriptor House { get {return this.Get("House"); }}
    }
  }
}
