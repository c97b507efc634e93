/*
 * Exposes, for each of several persisted entity types, a descriptor class whose properties name
 * that entity's members, so callers can refer to a member as a descriptor object instead of a bare
 * string. Scalar and collection members are reached through the base class's Get, with the
 * property name as a string, and each single related entity through Get<T>, whose type argument is
 * the descriptor class for that entity, so a caller can go on to the related entity's members.
 * Every class except the last holds a static Instance built from its entity type by the protected
 * Type constructor. Most classes also declare a public constructor taking a parent descriptor and
 * a property path. The C# member names and the strings passed to Get match, except where a member
 * carries a trailing underscore, and one class takes its strings from lambda expressions instead
 * of literals.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  public static partial class EntityPropertyDescriptors
  {

    public partial class AccountPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {

      /// <summary>
      /// Each plain member returns whatever Get yields for the exact literal it passes. The literal
      /// must match the property name on Account, and the compiler does not check a string literal,
      /// so renaming the property on the entity means editing this text by hand as well.
      /// </summary>
      public AdaptedPropertyDescriptor Fax 
      {
        get { return Get("Fax"); }
      }

      public AdaptedPropertyDescriptor Website 
      {
        get { return Get("Website"); }
      }

      public AdaptedPropertyDescriptor IsCustomer 
      {
        get { return Get("IsCustomer"); }
      }

      public AdaptedPropertyDescriptor IsProspect 
      {
        get { return Get("IsProspect"); }
      }

      public AdaptedPropertyDescriptor IsSupplier 
      {
        get { return Get("IsSupplier"); }
      }

      public AdaptedPropertyDescriptor IsActive 
      {
        get { return Get("IsActive"); }
      }

      public AdaptedPropertyDescriptor IsSingleUse 
      {
        get { return Get("IsSingleUse"); }
      }

      public AdaptedPropertyDescriptor Notes 
      {
        get { return Get("Notes"); }
      }

      public AdaptedPropertyDescriptor CreatedBy 
      {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor CreatedOn 
      {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy 
      {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn 
      {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor UnpunctuatedName 
      {
        get { return Get("UnpunctuatedName"); }
      }

      public AdaptedPropertyDescriptor ExternalId 
      {
        get { return Get("ExternalId"); }
      }

      public AdaptedPropertyDescriptor IsInvoicee 
      {
        get { return Get("IsInvoicee"); }
      }

      public AdaptedPropertyDescriptor RowVersion 
      {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor CurrencyID 
      {
        get { return Get("CurrencyID"); }
      }

      public AdaptedPropertyDescriptor VatNumber 
      {
        get { return Get("VatNumber"); }
      }

      public AdaptedPropertyDescriptor SecondaryEori 
      {
        get { return Get("SecondaryEori"); }
      }

      /// <summary>
      /// Collection members such as Addresses, Contacts and AccountTypes are typed as plain
      /// AdaptedPropertyDescriptor rather than as a specific descriptor class, so this class offers
      /// no typed members below them.
      /// </summary>
      public AdaptedPropertyDescriptor Addresses 
      {
        get { return Get("Addresses"); }
      }

      public AdaptedPropertyDescriptor Contacts 
      {
        get { return Get("Contacts"); }
      }

      public AdaptedPropertyDescriptor AccountTypes 
      {
        get { return Get("AccountTypes"); }
      }

      /// <summary>
      /// Get&lt;CountryPropertyDescriptor&gt; returns the related Country as its own descriptor
      /// class, so a caller can write Account.Country and then use a member of
      /// CountryPropertyDescriptor on the result.
      /// </summary>
      public CountryPropertyDescriptor Country 
      {
        get { return Get<CountryPropertyDescriptor>("Country"); }
      }

      public AdaptedPropertyDescriptor Templates 
      {
        get { return Get("Templates"); }
      }

      public AdaptedPropertyDescriptor CrmAiStatements 
      {
        get { return Get("CrmAiStatements"); }
      }

      public AdaptedPropertyDescriptor CrmDocuments 
      {
        get { return Get("CrmDocuments"); }
      }

      public SitePropertyDescriptor Site 
      {
        get { return Get<SitePropertyDescriptor>("Site"); }
      }

      public CrmDeclarationDefaultPropertyDescriptor DeclarationDefaults 
      {
        get { return Get<CrmDeclarationDefaultPropertyDescriptor>("DeclarationDefaults"); }
      }

      public AdaptedPropertyDescriptor NctsMovements 
      {
        get { return Get("NctsMovements"); }
      }

      /// <summary>
      /// The _1 suffix here is part of the string passed to Get, unlike the trailing underscore on
      /// Description_ further down. The entity must therefore have a member named exactly
      /// NctsMovements_1 alongside NctsMovements, and the same holds for the other _1 pairs in this
      /// class.
      /// </summary>
      public AdaptedPropertyDescriptor NctsMovements_1 
      {
        get { return Get("NctsMovements_1"); }
      }

      public CrmNctsDefaultPropertyDescriptor CrmNctsDefault 
      {
        get { return Get<CrmNctsDefaultPropertyDescriptor>("CrmNctsDefault"); }
      }

      /// <summary>
      /// UserCreated and UserModified both return UserPropertyDescriptor and differ only by the
      /// string they pass, so swapping the two literals would still compile.
      /// </summary>
      public UserPropertyDescriptor UserCreated 
      {
        get { return Get<UserPropertyDescriptor>("UserCreated"); }
      }

      public UserPropertyDescriptor UserModified 
      {
        get { return Get<UserPropertyDescriptor>("UserModified"); }
      }

      public AdaptedPropertyDescriptor NctsParties 
      {
        get { return Get("NctsParties"); }
      }

      public LookupNctsAccountPropertyDescriptor LookupNctsAccount 
      {
        get { return Get<LookupNctsAccountPropertyDescriptor>("LookupNctsAccount"); }
      }

      public AdaptedPropertyDescriptor AccountNotes 
      {
        get { return Get("AccountNotes"); }
      }

      public AdaptedPropertyDescriptor CrmCpcDefaults 
      {
        get { return Get("CrmCpcDefaults"); }
      }

      /// <summary>
      /// Returns a descriptor of this same class, so Account can be followed again from the result.
      /// Accounts below is the matching collection member and is returned untyped.
      /// </summary>
      public AccountPropertyDescriptor Account 
      {
        get { return Get<AccountPropertyDescriptor>("Account"); }
      }

      public AdaptedPropertyDescriptor Accounts 
      {
        get { return Get("Accounts"); }
      }

      public AdaptedPropertyDescriptor CollectionNotes 
      {
        get { return Get("CollectionNotes"); }
      }

      public AdaptedPropertyDescriptor CollectionNotes_1 
      {
        get { return Get("CollectionNotes_1"); }
      }

      public AdaptedPropertyDescriptor DeliveryNotes 
      {
        get { return Get("DeliveryNotes"); }
      }

      public AdaptedPropertyDescriptor DeliveryNotes_1 
      {
        get { return Get("DeliveryNotes_1"); }
      }

      public CurrencyPropertyDescriptor Currency 
      {
        get { return Get<CurrencyPropertyDescriptor>("Currency"); }
      }

      /// <summary>
      /// Static root descriptor for Account, created once when the class is initialized, with
      /// typeof(Account) as the component type and no parent. Descriptors made through a
      /// parent-and-path constructor differ from it in having a parent.
      /// </summary>
      internal static AccountPropertyDescriptor Instance = new AccountPropertyDescriptor(typeof(Account));
    }

    public partial class AccountAddressPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// Passes the parent descriptor and property path to the base class unchanged. This is the
      /// public way to make one of these descriptors; the Type constructor below is kept for the
      /// root Instance.
      /// </summary>
      public AccountAddressPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      /// <summary>
      /// Protected, so only this class and its subclasses can call it; within this file only the
      /// Instance field initializer at the end of the class uses it.
      /// </summary>
      protected AccountAddressPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor AccountAddressID 
      {
        get { return Get("AccountAddressID"); }
      }

      public AdaptedPropertyDescriptor AccountID 
      {
        get { return Get("AccountID"); }
      }

      public AdaptedPropertyDescriptor CountryID 
      {
        get { return Get("CountryID"); }
      }

      public AdaptedPropertyDescriptor Street1 
      {
        get { return Get("Street1"); }
      }

      public AdaptedPropertyDescriptor Street2 
      {
        get { return Get("Street2"); }
      }

      public AdaptedPropertyDescriptor Street3 
      {
        get { return Get("Street3"); }
      }

      public AdaptedPropertyDescriptor City 
      {
        get { return Get("City"); }
      }

      public AdaptedPropertyDescriptor State 
      {
        get { return Get("State"); }
      }

      public AdaptedPropertyDescriptor PostCode 
      {
        get { return Get("PostCode"); }
      }

      public AdaptedPropertyDescriptor Telephone 
      {
        get { return Get("Telephone"); }
      }

      public AdaptedPropertyDescriptor Fax 
      {
        get { return Get("Fax"); }
      }

      /// <summary>
      /// The member has a trailing underscore, but Get receives plain Description, so the lookup
      /// uses the entity's own property name. When changing this, keep the literal in step with the
      /// AccountAddress property, not with the C# member name.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ 
      {
        get { return Get("Description"); }
      }

      public AdaptedPropertyDescriptor IsPrimaryAddress 
      {
        get { return Get("IsPrimaryAddress"); }
      }

      public AdaptedPropertyDescriptor IsAirWaybill 
      {
        get { return Get("IsAirWaybill"); }
      }

      public AdaptedPropertyDescriptor IsInvoice 
      {
        get { return Get("IsInvoice"); }
      }

      public AdaptedPropertyDescriptor IsWarehouse 
      {
        get { return Get("IsWarehouse"); }
      }

      public AdaptedPropertyDescriptor IsConsignee 
      {
        get { return Get("IsConsignee"); }
      }

      public AdaptedPropertyDescriptor IsShipper 
      {
        get { return Get("IsShipper"); }
      }

      public AdaptedPropertyDescriptor IsCollection 
      {
        get { return Get("IsCollection"); }
      }

      public AdaptedPropertyDescriptor IsDelivery 
      {
        get { return Get("IsDelivery"); }
      }

      public AdaptedPropertyDescriptor IsCustomer 
      {
        get { return Get("IsCustomer"); }
      }

      public AdaptedPropertyDescriptor IsAirlineMessaging 
      {
        get { return Get("IsAirlineMessaging"); }
      }

      public AdaptedPropertyDescriptor IsOceanDocumentation 
      {
        get { return Get("IsOceanDocumentation"); }
      }

      public AdaptedPropertyDescriptor SearchHash 
      {
        get { return Get("SearchHash"); }
      }

      public AdaptedPropertyDescriptor RowVersion 
      {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor TraderIdentifier 
      {
        get { return Get("TraderIdentifier"); }
      }

      public AdaptedPropertyDescriptor ContactName 
      {
        get { return Get("ContactName"); }
      }

      public AdaptedPropertyDescriptor Email 
      {
        get { return Get("Email"); }
      }

      /// <summary>
      /// Account and Country are the two typed members on an address, each returning the descriptor
      /// class of the related entity. The AccountID and CountryID members above are separate
      /// untyped entries.
      /// </summary>
      public AccountPropertyDescriptor Account 
      {
        get { return Get<AccountPropertyDescriptor>("Account"); }
      }

      public CountryPropertyDescriptor Country 
      {
        get { return Get<CountryPropertyDescriptor>("Country"); }
      }

      /// <summary>
      /// Root descriptor for AccountAddress, built like the other Instance fields from the entity's
      /// Type.
      /// </summary>
      internal static AccountAddressPropertyDescriptor Instance = new AccountAddressPropertyDescriptor(typeof(AccountAddress));
    }

    public partial class AccountingRejectionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// Same two-argument form as the other classes: it takes a parent descriptor and a path and
      /// forwards both to the base class.
      /// </summary>
      public AccountingRejectionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountingRejectionPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor AccountingRejectionID 
      {
        get { return Get("AccountingRejectionID"); }
      }

      public AdaptedPropertyDescriptor AccountingRejectionTypeID 
      {
        get { return Get("AccountingRejectionTypeID"); }
      }

      public AdaptedPropertyDescriptor SadAcceptanceResponseID 
      {
        get { return Get("SadAcceptanceResponseID"); }
      }

      public AdaptedPropertyDescriptor Code 
      {
        get { return Get("Code"); }
      }

      /// <summary>
      /// As in AccountAddressPropertyDescriptor, the underscore exists only on the C# member; the
      /// string passed to Get is Description.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ 
      {
        get { return Get("Description"); }
      }

      public AdaptedPropertyDescriptor Amount 
      {
        get { return Get("Amount"); }
      }

      public AdaptedPropertyDescriptor Turn 
      {
        get { return Get("Turn"); }
      }

      public AdaptedPropertyDescriptor FasEpuNumber 
      {
        get { return Get("FasEpuNumber"); }
      }

      public AdaptedPropertyDescriptor SecurityReference 
      {
        get { return Get("SecurityReference"); }
      }

      public AdaptedPropertyDescriptor DefermentPrefix 
      {
        get { return Get("DefermentPrefix"); }
      }

      public AdaptedPropertyDescriptor DefermentNumber 
      {
        get { return Get("DefermentNumber"); }
      }

      /// <summary>
      /// SadAcceptanceResponse and AccountingRejectionType are the typed members here, each next to
      /// an untyped ID member declared earlier in the class.
      /// </summary>
      public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse 
      {
        get { return Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); }
      }

      public AccountingRejectionTypePropertyDescriptor AccountingRejectionType 
      {
        get { return Get<AccountingRejectionTypePropertyDescriptor>("AccountingRejectionType"); }
      }

      /// <summary>
      /// Root descriptor for AccountingRejection, created when the class is initialized.
      /// </summary>
      internal static AccountingRejectionPropertyDescriptor Instance = new AccountingRejectionPropertyDescriptor(typeof(AccountingRejection));
    }

    public partial class AccountingRejectionTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      public AccountingRejectionTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountingRejectionTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor AccountingRejectionTypeID 
      {
        get { return Get("AccountingRejectionTypeID"); }
      }

      public AdaptedPropertyDescriptor Code 
      {
        get { return Get("Code"); }
      }

      public AdaptedPropertyDescriptor Description_ 
      {
        get { return Get("Description"); }
      }

      /// <summary>
      /// Returned untyped, whereas the single AccountingRejectionType member on
      /// AccountingRejectionPropertyDescriptor returns the typed
      /// AccountingRejectionTypePropertyDescriptor.
      /// </summary>
      public AdaptedPropertyDescriptor AccountingRejections 
      {
        get { return Get("AccountingRejections"); }
      }

      /// <summary>
      /// Root descriptor for AccountingRejectionType.
      /// </summary>
      internal static AccountingRejectionTypePropertyDescriptor Instance = new AccountingRejectionTypePropertyDescriptor(typeof(AccountingRejectionType));
    }

    public partial class AccountNoteAccountAlertTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      public AccountNoteAccountAlertTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountNoteAccountAlertTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// This class has its own key plus two ID members, AccountNoteID and AccountNoteAlertTypeID,
      /// and each ID has a typed member further down that returns the related descriptor class.
      /// </summary>
      public AdaptedPropertyDescriptor AccountNoteAccountAlertTypeID 
      {
        get { return Get("AccountNoteAccountAlertTypeID"); }
      }

      public AdaptedPropertyDescriptor AccountNoteID 
      {
        get { return Get("AccountNoteID"); }
      }

      public AdaptedPropertyDescriptor AccountNoteAlertTypeID 
      {
        get { return Get("AccountNoteAlertTypeID"); }
      }

      /// <summary>
      /// Returns AccountNotePropertyDescriptor, so a caller can go on from here to AccountNote's
      /// members, including its typed Account member.
      /// </summary>
      public AccountNotePropertyDescriptor AccountNote 
      {
        get { return Get<AccountNotePropertyDescriptor>("AccountNote"); }
      }

      public AccountNoteAlertTypePropertyDescriptor AccountNoteAlertType 
      {
        get { return Get<AccountNoteAlertTypePropertyDescriptor>("AccountNoteAlertType"); }
      }

      /// <summary>
      /// Root descriptor for AccountNoteAccountAlertType.
      /// </summary>
      internal static AccountNoteAccountAlertTypePropertyDescriptor Instance = new AccountNoteAccountAlertTypePropertyDescriptor(typeof(AccountNoteAccountAlertType));
    }

    public partial class AccountNoteAlertLevelPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      public AccountNoteAlertLevelPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountNoteAlertLevelPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor AccountNoteAlertLevelID 
      {
        get { return Get("AccountNoteAlertLevelID"); }
      }

      /// <summary>
      /// Underscore-suffixed member; the lookup string is Description.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ 
      {
        get { return Get("Description"); }
      }

      public AdaptedPropertyDescriptor DisplayOrder 
      {
        get { return Get("DisplayOrder"); }
      }

      /// <summary>
      /// Root descriptor for AccountNoteAlertLevel.
      /// </summary>
      internal static AccountNoteAlertLevelPropertyDescriptor Instance = new AccountNoteAlertLevelPropertyDescriptor(typeof(AccountNoteAlertLevel));
    }

    public partial class AccountNoteAlertsViewPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      public AccountNoteAlertsViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountNoteAlertsViewPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ClientNoteID 
      {
        get { return Get("ClientNoteID"); }
      }

      /// <summary>
      /// The C# member is Name_, but the string passed to Get is Name, so this descriptor lists the
      /// property under the entity's own name.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ 
      {
        get { return Get("Name"); }
      }

      public AdaptedPropertyDescriptor ClientNote 
      {
        get { return Get("ClientNote"); }
      }

      public AdaptedPropertyDescriptor AlertType 
      {
        get { return Get("AlertType"); }
      }

      /// <summary>
      /// InternalKey and ParentInternalKey are plain strings passed to Get here, just as in
      /// AccountNoteAlertTypePropertyDescriptor, which declares members with the same names.
      /// </summary>
      public AdaptedPropertyDescriptor InternalKey 
      {
        get { return Get("InternalKey"); }
      }

      public AdaptedPropertyDescriptor AccountID 
      {
        get { return Get("AccountID"); }
      }

      public AdaptedPropertyDescriptor ParentInternalKey 
      {
        get { return Get("ParentInternalKey"); }
      }

      public AdaptedPropertyDescriptor DisplayOrder 
      {
        get { return Get("DisplayOrder"); }
      }

      /// <summary>
      /// Root descriptor for AccountNoteAlertsView, built from the entity type like the others.
      /// </summary>
      internal static AccountNoteAlertsViewPropertyDescriptor Instance = new AccountNoteAlertsViewPropertyDescriptor(typeof(AccountNoteAlertsView));
    }

    public partial class AccountNoteAlertTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      public AccountNoteAlertTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountNoteAlertTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// Every member of this class is untyped; it declares no Get&lt;T&gt; navigation.
      /// </summary>
      public AdaptedPropertyDescriptor AccountNoteAlertTypeID 
      {
        get { return Get("AccountNoteAlertTypeID"); }
      }

      public AdaptedPropertyDescriptor AlertType 
      {
        get { return Get("AlertType"); }
      }

      public AdaptedPropertyDescriptor InternalKey 
      {
        get { return Get("InternalKey"); }
      }

      public AdaptedPropertyDescriptor ParentInternalKey 
      {
        get { return Get("ParentInternalKey"); }
      }

      public AdaptedPropertyDescriptor DisplayOrder 
      {
        get { return Get("DisplayOrder"); }
      }

      /// <summary>
      /// Root descriptor for AccountNoteAlertType.
      /// </summary>
      internal static AccountNoteAlertTypePropertyDescriptor Instance = new AccountNoteAlertTypePropertyDescriptor(typeof(AccountNoteAlertType));
    }

    public partial class AccountNotePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      public AccountNotePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountNotePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// The key member here is ClientNoteID, while AccountNoteAccountAlertTypePropertyDescriptor
      /// refers to an AccountNoteID. Each literal has to match its own entity, so neither one can
      /// be renamed by copying the other.
      /// </summary>
      public AdaptedPropertyDescriptor ClientNoteID 
      {
        get { return Get("ClientNoteID"); }
      }

      public AdaptedPropertyDescriptor AccountID 
      {
        get { return Get("AccountID"); }
      }

      public AdaptedPropertyDescriptor AccountNoteAlertLevelID 
      {
        get { return Get("AccountNoteAlertLevelID"); }
      }

      public AdaptedPropertyDescriptor Subject 
      {
        get { return Get("Subject"); }
      }

      public AdaptedPropertyDescriptor ClientNote 
      {
        get { return Get("ClientNote"); }
      }

      public AdaptedPropertyDescriptor AlertStartDate 
      {
        get { return Get("AlertStartDate"); }
      }

      public AdaptedPropertyDescriptor AlertEndDate 
      {
        get { return Get("AlertEndDate"); }
      }

      public AdaptedPropertyDescriptor CreatedBy 
      {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor CreatedOn 
      {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy 
      {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn 
      {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor RowVersion 
      {
        get { return Get("RowVersion"); }
      }

      public AccountPropertyDescriptor Account 
      {
        get { return Get<AccountPropertyDescriptor>("Account"); }
      }

      /// <summary>
      /// Collection member returned untyped. Its element descriptor class,
      /// AccountNoteAccountAlertTypePropertyDescriptor, is declared above with a typed AccountNote
      /// member.
      /// </summary>
      public AdaptedPropertyDescriptor AccountNoteAccountAlertTypes 
      {
        get { return Get("AccountNoteAccountAlertTypes"); }
      }

      /// <summary>
      /// Named UserCreatedBy and UserModifiedBy here, while the Account descriptor uses UserCreated
      /// and UserModified. The strings are specific to each entity and are not shared.
      /// </summary>
      public UserPropertyDescriptor UserCreatedBy 
      {
        get { return Get<UserPropertyDescriptor>("UserCreatedBy"); }
      }

      public UserPropertyDescriptor UserModifiedBy 
      {
        get { return Get<UserPropertyDescriptor>("UserModifiedBy"); }
      }

      /// <summary>
      /// Returns the typed AccountNoteAlertLevelPropertyDescriptor, whose members include
      /// DisplayOrder and Description_.
      /// </summary>
      public AccountNoteAlertLevelPropertyDescriptor AccountNoteAlertLevel 
      {
        get { return Get<AccountNoteAlertLevelPropertyDescriptor>("AccountNoteAlertLevel"); }
      }

      /// <summary>
      /// Root descriptor for AccountNote.
      /// </summary>
      internal static AccountNotePropertyDescriptor Instance = new AccountNotePropertyDescriptor(typeof(AccountNote));
    }

    public partial class AccountRelationshipPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// Unlike the literal-based members, these four get their name from
      /// CYRETIX.Common.Utilities.GetMemberName with a lambda over AccountRelationship. The
      /// expression x =&gt; x.IncoTerm has to compile against that type, so removing or renaming
      /// the member breaks the build instead of leaving an outdated string.
      /// </summary>
      public AdaptedPropertyDescriptor IncoTerm 
      {
        get { return Get(CYRETIX.Common.Utilities.GetMemberName<AccountRelationship>(x => x.IncoTerm)); }
      }

      public AdaptedPropertyDescriptor ValuationMethod 
      {
        get { return Get(CYRETIX.Common.Utilities.GetMemberName<AccountRelationship>(x => x.ValuationMethod)); }
      }

      public AdaptedPropertyDescriptor ValuationAdjustment 
      {
        get { return Get(CYRETIX.Common.Utilities.GetMemberName<AccountRelationship>(x => x.ValuationAdjustment)); }
      }

      /// <summary>
      /// The same lambda-based lookup is used for ValuationAdjustmentPercentage.
      /// AccountRelationshipDefaultPropertyDescriptor has a member of the same name, but it passes
      /// a literal string instead.
      /// </summary>
      public AdaptedPropertyDescriptor ValuationAdjustmentPercentage 
      {
        get { return Get(CYRETIX.Common.Utilities.GetMemberName<AccountRelationship>(x => x.ValuationAdjustmentPercentage)); }
      }
      /// <summary>
      /// Parent-and-path constructor, forwarding both arguments to the base class as the other
      /// classes do.
      /// </summary>
      public AccountRelationshipPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      /// <summary>
      /// Protected Type constructor; within this file it is used only by the Instance field at the
      /// end of the class.
      /// </summary>
      protected AccountRelationshipPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor AccountRelationshipID 
      {
        get { return Get("AccountRelationshipID"); }
      }

      /// <summary>
      /// ConsigneeID, ConsignorID and CustomerID are untyped ID entries. The typed Consignee,
      /// Consignor and Customer members come further down.
      /// </summary>
      public AdaptedPropertyDescriptor ConsigneeID 
      {
        get { return Get("ConsigneeID"); }
      }

      public AdaptedPropertyDescriptor ConsignorID 
      {
        get { return Get("ConsignorID"); }
      }

      public AdaptedPropertyDescriptor CustomerID 
      {
        get { return Get("CustomerID"); }
      }

      public AdaptedPropertyDescriptor CreatedOn 
      {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor RowVersion 
      {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Consignee, Consignor and Customer all return AccountPropertyDescriptor, and each passes a
      /// different string. A path through any of them ends up on the same descriptor class, so the
      /// string alone decides which related Account is meant.
      /// </summary>
      public AccountPropertyDescriptor Consignee 
      {
        get { return Get<AccountPropertyDescriptor>("Consignee"); }
      }

      public AccountPropertyDescriptor Consignor 
      {
        get { return Get<AccountPropertyDescriptor>("Consignor"); }
      }

      public AccountPropertyDescriptor Customer 
      {
        get { return Get<AccountPropertyDescriptor>("Customer"); }
      }

      /// <summary>
      /// Typed member returning AccountRelationshipDefaultPropertyDescriptor, the class declared
      /// next, so a caller can go on to the defaults' members from a relationship.
      /// </summary>
      public AccountRelationshipDefaultPropertyDescriptor AccountRelationshipDefault 
      {
        get { return Get<AccountRelationshipDefaultPropertyDescriptor>("AccountRelationshipDefault"); }
      }

      /// <summary>
      /// Root descriptor for AccountRelationship.
      /// </summary>
      internal static AccountRelationshipPropertyDescriptor Instance = new AccountRelationshipPropertyDescriptor(typeof(AccountRelationship));
    }

    public partial class AccountRelationshipDefaultPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// Parent-and-path constructor. This class declares no static Instance, so within this file
      /// it is the only public way to make one.
      /// </summary>
      public AccountRelationshipDefaultPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath)
        : base(pParentDescriptor, pPropertyPath) 
      { }
      protected AccountRelationshipDefaultPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor AccountRelationshipDefaultID 
      {
        get { return Get("AccountRelationshipDefaultID"); }
      }

      public AdaptedPropertyDescriptor AccountRelationshipID 
      {
        get { return Get("AccountRelationshipID"); }
      }

      /// <summary>
      /// The literal is IncotermID, with a lower-case t, while the relationship descriptor's lambda
      /// member is IncoTerm. Each must match its own entity's spelling, so keep both exactly as
      /// written.
      /// </summary>
      public AdaptedPropertyDescriptor IncotermID 
      {
        get { return Get("IncotermID"); }
      }

      public AdaptedPropertyDescriptor ValuationMethodID 
      {
        get { return Get("ValuationMethodID"); }
      }

      public AdaptedPropertyDescriptor ValuationAdjustmentID 
      {
        get { return Get("ValuationAdjustmentID"); }
      }

      /// <summary>
      /// Passed as a literal here, while the member of the same name on
      /// AccountRelationshipPropertyDescriptor takes its name from a lambda. Renaming the entity
      /// property is caught by the compiler only in that other class.
      /// </summary>
      public AdaptedPropertyDescriptor ValuationAdjustmentPercentage 
      {
        get { return Get("ValuationAdjustmentPercentage"); }
      }

      /// <summary>
      /// RowVersion appears as a plain Get entry on several entities in this file, and each class
      /// looks it up separately by the same literal.
      /// </summary>
      public AdaptedPropertyDescriptor RowVersion 
      {
        get { return Get("RowVersion"); }
      }
    }
  }
}
