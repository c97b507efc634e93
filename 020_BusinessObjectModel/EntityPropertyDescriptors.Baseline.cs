/*
 * Declares typed property descriptors for a set of business entities, each nested in the static
 * EntityPropertyDescriptors class. Every accessor passes a fixed string key to the base class's
 * Get, which returns an AdaptedPropertyDescriptor. Get<T> instead returns the related entity's own
 * descriptor class, so a caller can walk a path such as GuaranteeReference to Guarantee to
 * GuaranteeID. Most classes end with a static Instance built from the entity's Type, which serves
 * as the root of such paths. Most also have a public constructor that takes a parent descriptor
 * and a path, for use beneath another descriptor.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Rdb;
using FensaFen.Util;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel 
{   
	/// <summary>
  /// The EntityPropertyDescriptor class provides metadata about an Entity or a Property.  
  /// It can tell you about the Entity or Property's attributes, indexability, display name, description, category, and type. 
  /// </summary>  
  public static partial class EntityPropertyDescriptors  
  {

    public partial class EuCustomsOfficePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      // Field Descriptors
			public AdaptedPropertyDescriptor MainOfficeReference
			{
				// The key is a string literal, so renaming the matching member on the entity still
				// compiles, but this getter would keep asking Get for the old name.
				get { return Get("MainOfficeReference"); }
			}	
			public AdaptedPropertyDescriptor HigherAuthorityReference
			{
				get { return Get("HigherAuthorityReference"); }
			}	
			public AdaptedPropertyDescriptor Name_
			{
				// The member is called Name_ while the key stays "Name". Callers must use the
				// underscored member, and the string must keep matching the entity's Name.
				get { return Get("Name"); }
			}	
			public AdaptedPropertyDescriptor Street1
			{
				get { return Get("Street1"); }
			}	
			public AdaptedPropertyDescriptor City
			{
				get { return Get("City"); }
			}	
			public AdaptedPropertyDescriptor PostCode
			{
				get { return Get("PostCode"); }
			}	
			public AdaptedPropertyDescriptor TelephoneNumber
			{
				get { return Get("TelephoneNumber"); }
			}	
			public AdaptedPropertyDescriptor FaxNumber
			{
				get { return Get("FaxNumber"); }
			}	
			public AdaptedPropertyDescriptor EmailAddress
			{
				get { return Get("EmailAddress"); }
			}	
			public AdaptedPropertyDescriptor ValidFrom
			{
				get { return Get("ValidFrom"); }
			}	
			public AdaptedPropertyDescriptor NctsEntryDate
			{
				get { return Get("NctsEntryDate"); }
			}	
			public AdaptedPropertyDescriptor CreatedOn
			{
				get { return Get("CreatedOn"); }
			}	
			public AdaptedPropertyDescriptor CreatedBy
			{
				get { return Get("CreatedBy"); }
			}	
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get { return Get("ModifiedOn"); }
			}	
			public AdaptedPropertyDescriptor ModifiedBy
			{
				get { return Get("ModifiedBy"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	
			public AdaptedPropertyDescriptor IsActive
			{
				get { return Get("IsActive"); }
			}	

			// Navigation Property Descriptors
			public CountryPropertyDescriptor Country
			{
				// Get<T> hands back a CountryPropertyDescriptor rather than the general type, so a
				// caller can continue from Instance.Country into that class's own members without
				// casting.
				get { return Get<CountryPropertyDescriptor>("Country"); }
			}

			/// <summary>
			/// Unlike Country, this navigation is fetched with the untyped Get. No typed members
			/// lead on from it, so a path built through these classes stops here.
			/// </summary>
			public AdaptedPropertyDescriptor NctsUnloadingRemarksHeaders
			{
				get { return Get("NctsUnloadingRemarksHeaders"); }
			}

      /// <summary>
      /// The root descriptor for EuCustomsOffice. A static field initializer creates it once for
      /// the class, from the entity's Type rather than from a parent and a path.
      /// </summary>
      internal static EuCustomsOfficePropertyDescriptor Instance = new EuCustomsOfficePropertyDescriptor(typeof(EuCustomsOffice));
    }

    /// <summary>
    /// Describes ExchangeRate. Its two typed navigations let a path run on to the currency and the
    /// rate type, for example ExchangeRatePropertyDescriptor.Instance.ExchangeRateType.Type.
    /// </summary>
    public class ExchangeRatePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      /// <summary>
      /// Used when this descriptor sits beneath another one. pParentDescriptor is the owner and
      /// pPropertyPath names the step from it, and both are passed unchanged to the base
      /// constructor.
      /// </summary>
      public ExchangeRatePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      /// <summary>
      /// Protected, so only this class and its subclasses can build a root descriptor from a
      /// component type. The Instance initializer at the end of the class relies on it.
      /// </summary>
      protected ExchangeRatePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor ExchangeRateID
			{
				get { return Get("ExchangeRateID"); }
			}	
			public AdaptedPropertyDescriptor CurrencyID
			{
				get { return Get("CurrencyID"); }
			}	
			public AdaptedPropertyDescriptor ExchangeRateTypeID
			{
				get { return Get("ExchangeRateTypeID"); }
			}	
			/// <summary>
			/// The member has the same name as the entity class it describes. Its key
			/// "ExchangeRate" refers to the member on that entity, not to the type.
			/// </summary>
			public AdaptedPropertyDescriptor ExchangeRate
			{
				get { return Get("ExchangeRate"); }
			}	
			public AdaptedPropertyDescriptor ValidFrom
			{
				get { return Get("ValidFrom"); }
			}	
			public AdaptedPropertyDescriptor ValidTo
			{
				get { return Get("ValidTo"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	

			// Navigation Property Descriptors
			public CurrencyPropertyDescriptor Currency
			{
				// Typed step to the currency descriptor. The key "Currency" sits beside the
				// foreign-key entry "CurrencyID" above, and each must match its own entity member.
				get { return Get<CurrencyPropertyDescriptor>("Currency"); }
			}
			public ExchangeRateTypePropertyDescriptor ExchangeRateType
			{
				// Typed step used in the example above. It leads to
				// ExchangeRateTypePropertyDescriptor, whose ExchangeRates member points back
				// toward this entity.
				get { return Get<ExchangeRateTypePropertyDescriptor>("ExchangeRateType"); }
			}

      /// <summary>
      /// Root for ExchangeRate paths, created once by the static initializer from
      /// typeof(ExchangeRate).
      /// </summary>
      internal static ExchangeRatePropertyDescriptor Instance = new ExchangeRatePropertyDescriptor(typeof(ExchangeRate));
    }

    /// <summary>
    /// Describes ExchangeRateType. It has three scalar keys and one untyped navigation back to the
    /// rates that use it.
    /// </summary>
    public class ExchangeRateTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public ExchangeRateTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      /// <summary>
      /// The parameter type still means System.Type even though the class declares a property named
      /// Type, because C# lookup for a type name considers only types, not properties.
      /// </summary>
      protected ExchangeRateTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor ExchangeRateTypeID
			{
				get { return Get("ExchangeRateTypeID"); }
			}	
			public AdaptedPropertyDescriptor Type
			{
				// A member named Type, keyed "Type". Callers reach it as
				// ExchangeRateTypePropertyDescriptor.Instance.Type.
				get { return Get("Type"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	

			// Navigation Property Descriptors

			public AdaptedPropertyDescriptor ExchangeRates
			{
				// This is the reverse side of ExchangeRatePropertyDescriptor.ExchangeRateType. It
				// is fetched untyped, so a path cannot continue through typed members from here.
				get { return Get("ExchangeRates"); }
			}

      internal static ExchangeRateTypePropertyDescriptor Instance = new ExchangeRateTypePropertyDescriptor(typeof(ExchangeRateType));
    }

    /// <summary>
    /// Describes ExcludedMethodOfPayment. It pairs a tax payment method with a CPC code through two
    /// foreign-key keys and two typed navigations.
    /// </summary>
    public class ExcludedMethodOfPaymentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public ExcludedMethodOfPaymentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected ExcludedMethodOfPaymentPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor ExcludedMethodOfPaymentID
			{
				get { return Get("ExcludedMethodOfPaymentID"); }
			}	
			public AdaptedPropertyDescriptor TaxPaymentMethodID
			{
				get { return Get("TaxPaymentMethodID"); }
			}	
			public AdaptedPropertyDescriptor CpcCodeID
			{
				// The key "CpcCodeID" does not share its stem with the navigation key "Cpc" below.
				// Each string has to match its own entity member, not the other.
				get { return Get("CpcCodeID"); }
			}	
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get { return Get("ModifiedOn"); }
			}	

			// Navigation Property Descriptors
			public CpcPropertyDescriptor Cpc
			{
				// Typed step into CpcPropertyDescriptor. The key is "Cpc", not "CpcCode", in line
				// with the member name here.
				get { return Get<CpcPropertyDescriptor>("Cpc"); }
			}
			public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod
			{
				// Typed step into TaxPaymentMethodPropertyDescriptor, which sits alongside the
				// TaxPaymentMethodID key above.
				get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod"); }
			}

      internal static ExcludedMethodOfPaymentPropertyDescriptor Instance = new ExcludedMethodOfPaymentPropertyDescriptor(typeof(ExcludedMethodOfPayment));
    }

    /// <summary>
    /// Describes ExternalDeclarationReference. It holds one typed navigation up to its owning
    /// declaration.
    /// </summary>
    public class ExternalDeclarationReferencePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public ExternalDeclarationReferencePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected ExternalDeclarationReferencePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor ExternalDeclarationReferenceID
			{
				get { return Get("ExternalDeclarationReferenceID"); }
			}	
			public AdaptedPropertyDescriptor DeclarationID
			{
				get { return Get("DeclarationID"); }
			}	
			public AdaptedPropertyDescriptor Reference
			{
				get { return Get("Reference"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	

			// Navigation Property Descriptors
			public DeclarationPropertyDescriptor Declaration
			{
				// Typed step to the owning declaration. A path can run from here into
				// DeclarationPropertyDescriptor's members, such as Instance.Declaration followed
				// by one of them.
				get { return Get<DeclarationPropertyDescriptor>("Declaration"); }
			}

      internal static ExternalDeclarationReferencePropertyDescriptor Instance = new ExternalDeclarationReferencePropertyDescriptor(typeof(ExternalDeclarationReference));
    }

    /// <summary>
    /// Describes Gateway. Only its navigation to BadgeGateways is untyped.
    /// </summary>
    public class GatewayPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public GatewayPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected GatewayPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor GatewayID
			{
				get { return Get("GatewayID"); }
			}	
			public AdaptedPropertyDescriptor GatewayName
			{
				get { return Get("GatewayName"); }
			}	
			public AdaptedPropertyDescriptor IsAir
			{
				get { return Get("IsAir"); }
			}	
			public AdaptedPropertyDescriptor IsOcean
			{
				get { return Get("IsOcean"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	

			// Navigation Property Descriptors

			public AdaptedPropertyDescriptor BadgeGateways
			{
				// Fetched with the untyped Get, so this key ends any typed path that reaches it.
				get { return Get("BadgeGateways"); }
			}

      internal static GatewayPropertyDescriptor Instance = new GatewayPropertyDescriptor(typeof(Gateway));
    }

    /// <summary>
    /// Describes Guarantee. It has typed navigations up to its header and its guarantee type, and
    /// an untyped one down to its references.
    /// </summary>
    public class GuaranteePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public GuaranteePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected GuaranteePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor GuaranteeID
			{
				get { return Get("GuaranteeID"); }
			}	
			public AdaptedPropertyDescriptor NctsDeclarationHeaderID
			{
				get { return Get("NctsDeclarationHeaderID"); }
			}	
			public AdaptedPropertyDescriptor NctsGuaranteeTypeID
			{
				get { return Get("NctsGuaranteeTypeID"); }
			}	

			// Navigation Property Descriptors
			public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader
			{
				// Typed step to the NCTS declaration header that owns this guarantee, matching the
				// NctsDeclarationHeaderID key above.
				get { return Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); }
			}
			public NctsGuaranteeTypePropertyDescriptor NctsGuaranteeType
			{
				// Typed step to the guarantee type, next to the NctsGuaranteeTypeID key.
				get { return Get<NctsGuaranteeTypePropertyDescriptor>("NctsGuaranteeType"); }
			}

			public AdaptedPropertyDescriptor GuaranteeReferences
			{
				// The reverse of GuaranteeReferencePropertyDescriptor.Guarantee. It is untyped, so
				// Instance.GuaranteeReferences cannot be followed by GuaranteeReference members.
				get { return Get("GuaranteeReferences"); }
			}

      internal static GuaranteePropertyDescriptor Instance = new GuaranteePropertyDescriptor(typeof(Guarantee));
    }

    /// <summary>
    /// Describes GuaranteeReference. It links up to Guarantee through a typed navigation and down
    /// to validity limitations through an untyped one.
    /// </summary>
    public class GuaranteeReferencePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public GuaranteeReferencePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected GuaranteeReferencePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor GuaranteeReferenceID
			{
				get { return Get("GuaranteeReferenceID"); }
			}	
			public AdaptedPropertyDescriptor GuaranteeID
			{
				get { return Get("GuaranteeID"); }
			}	
			public AdaptedPropertyDescriptor ReferenceNumber
			{
				get { return Get("ReferenceNumber"); }
			}	
			public AdaptedPropertyDescriptor OtherReference
			{
				get { return Get("OtherReference"); }
			}	
			public AdaptedPropertyDescriptor AccessCode
			{
				get { return Get("AccessCode"); }
			}	
			public AdaptedPropertyDescriptor IsNotValidForEc
			{
				get { return Get("IsNotValidForEc"); }
			}	

			// Navigation Property Descriptors
			public GuaranteePropertyDescriptor Guarantee
			{
				// Typed step up to GuaranteePropertyDescriptor.
				// GuaranteeReferencePropertyDescriptor.Instance.Guarantee.GuaranteeID reaches the
				// guarantee's ID key in two steps.
				get { return Get<GuaranteePropertyDescriptor>("Guarantee"); }
			}

			/// <summary>
			/// Untyped, unlike the limitation-to-reference direction, which
			/// GuaranteeValidityLimitationPropertyDescriptor.GuaranteeReference covers with a typed
			/// step.
			/// </summary>
			public AdaptedPropertyDescriptor GuaranteeValidityLimitations
			{
				get { return Get("GuaranteeValidityLimitations"); }
			}

      internal static GuaranteeReferencePropertyDescriptor Instance = new GuaranteeReferencePropertyDescriptor(typeof(GuaranteeReference));
    }

    /// <summary>
    /// Describes GuaranteeValidityLimitation. It ties a guarantee reference to a country, with one
    /// typed navigation for each.
    /// </summary>
    public class GuaranteeValidityLimitationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public GuaranteeValidityLimitationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected GuaranteeValidityLimitationPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor GuaranteeValidityLimitationID
			{
				get { return Get("GuaranteeValidityLimitationID"); }
			}	
			public AdaptedPropertyDescriptor GuaranteeReferenceID
			{
				get { return Get("GuaranteeReferenceID"); }
			}	
			public AdaptedPropertyDescriptor CountryID
			{
				get { return Get("CountryID"); }
			}	

			// Navigation Property Descriptors
			public CountryPropertyDescriptor Country
			{
				// Typed step to the country. The same CountryPropertyDescriptor type is returned
				// by several classes in this file.
				get { return Get<CountryPropertyDescriptor>("Country"); }
			}
			public GuaranteeReferencePropertyDescriptor GuaranteeReference
			{
				// Typed step that allows a three-level path.
				// GuaranteeValidityLimitationPropertyDescriptor.Instance.GuaranteeReference.Guarantee.NctsDeclarationHeader
				// stays typed the whole way.
				get { return Get<GuaranteeReferencePropertyDescriptor>("GuaranteeReference"); }
			}

      internal static GuaranteeValidityLimitationPropertyDescriptor Instance = new GuaranteeValidityLimitationPropertyDescriptor(typeof(GuaranteeValidityLimitation));
    }

    /// <summary>
    /// Describes HandlingCode. Its navigation section is empty, so every member here returns the
    /// general AdaptedPropertyDescriptor.
    /// </summary>
    public class HandlingCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public HandlingCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected HandlingCodePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor HandlingCodeID
			{
				get { return Get("HandlingCodeID"); }
			}	
			public AdaptedPropertyDescriptor HandlingCode
			{
				// The member has the same name as the entity class and uses the key
				// "HandlingCode".
				get { return Get("HandlingCode"); }
			}	
			public AdaptedPropertyDescriptor Description_
			{
				// The member is Description_ but the key is "Description". Keep the string
				// unchanged when editing the member name.
				get { return Get("Description"); }
			}	
			public AdaptedPropertyDescriptor IsActive
			{
				get { return Get("IsActive"); }
			}	

			// Navigation Property Descriptors

      internal static HandlingCodePropertyDescriptor Instance = new HandlingCodePropertyDescriptor(typeof(HandlingCode));
    }

    /// <summary>
    /// Describes QuasalixSupervisingOffice. This is the only class here whose key comes from an
    /// expression instead of a literal.
    /// </summary>
    public class QuasalixSupervisingOfficePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public QuasalixSupervisingOfficePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected QuasalixSupervisingOfficePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor QuasalixSupervisingOfficeID
			{
				get { return Get("QuasalixSupervisingOfficeID"); }
			}	
			public AdaptedPropertyDescriptor IsDefault
			{
				get { return Get("IsDefault"); }
			}	
			public AdaptedPropertyDescriptor CountryID
			{
				get { return Get("CountryID"); }
			}	
			public AdaptedPropertyDescriptor Name_
			{
				// As with the other Name_ members, the underscore appears only on the descriptor
				// member, and the key stays "Name".
				get { return Get("Name"); }
			}	
			public AdaptedPropertyDescriptor Street
			{
				get { return Get("Street"); }
			}	
			public AdaptedPropertyDescriptor City
			{
				get { return Get("City"); }
			}	
			public AdaptedPropertyDescriptor PostCode
			{
				get { return Get("PostCode"); }
			}	
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get { return Get("ModifiedOn"); }
			}	
			public AdaptedPropertyDescriptor ModifiedBy
			{
				get { return Get("ModifiedBy"); }
			}	
			public AdaptedPropertyDescriptor CreatedOn
			{
				get { return Get("CreatedOn"); }
			}	
			public AdaptedPropertyDescriptor CreatedBy
			{
				get { return Get("CreatedBy"); }
			}	
			public AdaptedPropertyDescriptor SearchHash
			{
				get { return Get("SearchHash"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	

			// Navigation Property Descriptors
			public CountryPropertyDescriptor Country
			{
				// Typed step to the office's country, alongside the CountryID key above.
				get { return Get<CountryPropertyDescriptor>("Country"); }
			}

			public AdaptedPropertyDescriptor Self
			{
				// The key is taken from the lambda over QuasalixSupervisingOffice.Self rather than
				// typed in as text. Renaming Self on the entity changes this call site at compile
				// time instead of leaving a stale string.
				get { return Get(Utilities.GetMemberName<QuasalixSupervisingOffice>(x => x.Self)); }
			}

      /// <summary>
      /// Root descriptor for QuasalixSupervisingOffice, built once from the entity's Type.
      /// </summary>
      internal static QuasalixSupervisingOfficePropertyDescriptor Instance = new QuasalixSupervisingOfficePropertyDescriptor(typeof(QuasalixSupervisingOffice));
    }

    /// <summary>
    /// Describes QuasalixSupervisingOfficeParty. Unlike the other classes, it derives from
    /// DeclarationPartyBasePropertyDescriptor, and it still calls Get and Get&lt;T&gt; in the same
    /// way.
    /// </summary>
    public class QuasalixSupervisingOfficePartyPropertyDescriptor : DeclarationPartyBasePropertyDescriptor  
    {
      /// <summary>
      /// Passes the parent descriptor and path to the DeclarationPartyBasePropertyDescriptor
      /// constructor rather than to CYRETIXBusinessObjectPropertyDescriptor.
      /// </summary>
      public QuasalixSupervisingOfficePartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected QuasalixSupervisingOfficePartyPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor PartyID
			{
				get { return Get("PartyID"); }
			}	
			public AdaptedPropertyDescriptor PartyTypeID
			{
				get { return Get("PartyTypeID"); }
			}	
			public AdaptedPropertyDescriptor AccountID
			{
				get { return Get("AccountID"); }
			}	
			public AdaptedPropertyDescriptor CountryID
			{
				get { return Get("CountryID"); }
			}	
			public AdaptedPropertyDescriptor TradersIdentityNumber
			{
				get { return Get("TradersIdentityNumber"); }
			}	
			public AdaptedPropertyDescriptor Name_
			{
				get { return Get("Name"); }
			}	
			public AdaptedPropertyDescriptor ShortCode
			{
				get { return Get("ShortCode"); }
			}	
			public AdaptedPropertyDescriptor Street
			{
				get { return Get("Street"); }
			}	
			public AdaptedPropertyDescriptor City
			{
				get { return Get("City"); }
			}	
			public AdaptedPropertyDescriptor PostCode
			{
				get { return Get("PostCode"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	

			// Navigation Property Descriptors
			public DeclarationItemPartyPropertyDescriptor DeclarationItemParty
			{
				// Typed step to the declaration item party. It is one of five typed navigations,
				// the most of any class here.
				get { return Get<DeclarationItemPartyPropertyDescriptor>("DeclarationItemParty"); }
			}
			public SadHeaderPartyPropertyDescriptor SadHeaderParty
			{
				// Typed step to the SAD header party descriptor.
				get { return Get<SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); }
			}
			public AccountPropertyDescriptor Account
			{
				// Typed step to the account, matching the AccountID key.
				get { return Get<AccountPropertyDescriptor>("Account"); }
			}
			public CountryPropertyDescriptor Country
			{
				get { return Get<CountryPropertyDescriptor>("Country"); }
			}
			public PartyTypePropertyDescriptor PartyType
			{
				// Typed step to the party type, matching the PartyTypeID key.
				get { return Get<PartyTypePropertyDescriptor>("PartyType"); }
			}

      /// <summary>
      /// Root for this party type, built from typeof(QuasalixSupervisingOfficeParty) through the
      /// protected constructor.
      /// </summary>
      internal static QuasalixSupervisingOfficePartyPropertyDescriptor Instance = new QuasalixSupervisingOfficePartyPropertyDescriptor(typeof(QuasalixSupervisingOfficeParty));
    }

    /// <summary>
    /// Describes IcsCode, which has three scalar keys and a single typed navigation.
    /// </summary>
    public class IcsCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public IcsCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected IcsCodePropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor IcsCodeID
			{
				get { return Get("IcsCodeID"); }
			}	
			public AdaptedPropertyDescriptor Code
			{
				get { return Get("Code"); }
			}	
			public AdaptedPropertyDescriptor Description_
			{
				// The member is Description_ while the key remains "Description".
				get { return Get("Description"); }
			}	

			// Navigation Property Descriptors
			public AcceptanceSummaryPropertyDescriptor AcceptanceSummary
			{
				// Typed step into AcceptanceSummaryPropertyDescriptor. It is singular and typed,
				// so a path can continue past it.
				get { return Get<AcceptanceSummaryPropertyDescriptor>("AcceptanceSummary"); }
			}

      internal static IcsCodePropertyDescriptor Instance = new IcsCodePropertyDescriptor(typeof(IcsCode));
    }

    /// <summary>
    /// Describes IcsDeclaration, with its ID, its local reference number and one typed navigation.
    /// </summary>
    public class IcsDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public IcsDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected IcsDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor IcsDeclarationID
			{
				get { return Get("IcsDeclarationID"); }
			}	
			public AdaptedPropertyDescriptor LocalReferenceNumber
			{
				get { return Get("LocalReferenceNumber"); }
			}	

			// Navigation Property Descriptors
			public JobTaskStatusIcsDeclarationPropertyDescriptor JobTaskStatusIcsDeclaration
			{
				// Typed step to the job task status linked to this declaration.
				get { return Get<JobTaskStatusIcsDeclarationPropertyDescriptor>("JobTaskStatusIcsDeclaration"); }
			}

      internal static IcsDeclarationPropertyDescriptor Instance = new IcsDeclarationPropertyDescriptor(typeof(IcsDeclaration));
    }

    /// <summary>
    /// Describes IncoTerm. Its audit keys end in ID ("CreatedByID", "ModifiedByID"), unlike the
    /// "CreatedBy"/"ModifiedBy" keys used by EuCustomsOffice and QuasalixSupervisingOffice.
    /// </summary>
    public class IncoTermPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public IncoTermPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected IncoTermPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor IncoTermID
			{
				get { return Get("IncoTermID"); }
			}	
			public AdaptedPropertyDescriptor IncoTermCode
			{
				get { return Get("IncoTermCode"); }
			}	
			public AdaptedPropertyDescriptor IncoTermName
			{
				get { return Get("IncoTermName"); }
			}	
			public AdaptedPropertyDescriptor CreatedOn
			{
				get { return Get("CreatedOn"); }
			}	
			/// <summary>
			/// Keys differ from entity to entity, so copy the exact string from the entity that
			/// this class describes.
			/// </summary>
			public AdaptedPropertyDescriptor CreatedByID
			{
				get { return Get("CreatedByID"); }
			}	
			public AdaptedPropertyDescriptor ModifiedOn
			{
				get { return Get("ModifiedOn"); }
			}	
			public AdaptedPropertyDescriptor ModifiedByID
			{
				get { return Get("ModifiedByID"); }
			}	
			public AdaptedPropertyDescriptor IsActive
			{
				get { return Get("IsActive"); }
			}	
			public AdaptedPropertyDescriptor RowVersion
			{
				get { return Get("RowVersion"); }
			}	

			// Navigation Property Descriptors

			public AdaptedPropertyDescriptor AccountRelationshipDefaults
			{
				// Untyped navigation to account relationship defaults. A typed path ends here.
				get { return Get("AccountRelationshipDefaults"); }
			}

      internal static IncoTermPropertyDescriptor Instance = new IncoTermPropertyDescriptor(typeof(IncoTerm));
    }

    /// <summary>
    /// Describes ItemFavouritesConfiguration. It has no navigation members, and all five keys are
    /// scalar.
    /// </summary>
    public class ItemFavouritesConfigurationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      public ItemFavouritesConfigurationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected ItemFavouritesConfigurationPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor ItemFavouritesConfigurationID
			{
				get { return Get("ItemFavouritesConfigurationID"); }
			}	
			public AdaptedPropertyDescriptor PropertyUri
			{
				get { return Get("PropertyUri"); }
			}	
			public AdaptedPropertyDescriptor PropertyName
			{
				get { return Get("PropertyName"); }
			}	
			public AdaptedPropertyDescriptor PropertyPath_
			{
				// The member is PropertyPath_ while the key is "PropertyPath". Keep the two
				// distinct when renaming either one.
				get { return Get("PropertyPath"); }
			}	
			public AdaptedPropertyDescriptor IsStored
			{
				get { return Get("IsStored"); }
			}	

			// Navigation Property Descriptors

      internal static ItemFavouritesConfigurationPropertyDescriptor Instance = new ItemFavouritesConfigurationPropertyDescriptor(typeof(ItemFavouritesConfiguration));
    }

    public partial class JobAgentInventoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor  
    {
      /// <summary>
      /// The same pair of constructors as the other classes: this public one nests the descriptor
      /// under a parent, and the protected one below builds a root from a Type.
      /// </summary>
      public JobAgentInventoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}

      protected JobAgentInventoryPropertyDescriptor(Type pComponentType) : base(pComponentType) {}

      // Field Descriptors
			public AdaptedPropertyDescriptor JobAgentInventoryID
			{
				get { return Get("JobAgentInventoryID"); }
			}	
			/// <summary>
			/// Key for the job header reference. No typed navigation to the job header is declared
			/// with it here.
			/// </summary>
			public AdaptedPropertyDescriptor JobHeaderID
			{
				get { return Get("JobHeaderID"); }
			}	
			public AdaptedPropertyDescriptor AgentInventoryID
			{
				// Key for the agent inventory reference. It is the last member of this partial
				// class declaration.
				get { return Get("AgentInventoryID"); }
			}	
    }
    
  }
}
