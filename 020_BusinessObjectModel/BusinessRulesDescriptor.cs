/*
 * Gives typed, name-checked access to entity properties. Each nested class stands for one entity
 * type and has one member per entity property, and each member passes that property's name as a
 * string to the inherited Get or Get<T> lookup. A static Instance per class is built from the
 * entity's Type through the protected constructor and acts as the starting point. Members that
 * return another descriptor class let callers step from one entity to a related one, using the
 * public constructor form that carries a parent descriptor and a property path. None of these
 * classes holds mutable state; every lookup goes through the base class, keyed by the string and
 * not by the C# member name.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {
    /// <summary>
    /// Describes SubDivision entities. The pattern set here repeats in each class below: a static
    /// Instance, two constructors and one accessor per property. The one exception is
    /// TriStateRequirementPropertyDescriptor, which declares no Instance in this part. A change to
    /// the pattern should be mirrored in every class.
    /// </summary>
    public class SubDivisionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// The static field is set once, when the class is first initialised, through the protected
      /// constructor with typeof(SubDivision). It is internal, so only code in this assembly can
      /// start an accessor chain from it.
      /// </summary>
      internal static SubDivisionPropertyDescriptor Instance = new SubDivisionPropertyDescriptor(typeof (SubDivision));

      /// <summary>
      /// Forwards a parent descriptor and a property path to the base. This is the form for a
      /// SubDivision descriptor reached from another entity, not one used as a root.
      /// </summary>
      public SubDivisionPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      /// <summary>
      /// Takes the entity Type directly and is used for root descriptors such as Instance. Because
      /// it is protected, code outside the class hierarchy cannot call it; those callers get the
      /// root through Instance.
      /// </summary>
      protected SubDivisionPropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor SubDivisionID { get { return Get("SubDivisionID"); } }
      /// <summary>
      /// The entity has a property whose name is the entity name itself. This accessor returns a
      /// plain descriptor, not a typed one, so a chain cannot continue from it.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor SubDivision { get { return Get("SubDivision"); } }
      /// <summary>
      /// The trailing underscore is only on the C# member name; the key passed to Get is
      /// "Description". Renaming this member leaves the lookup unchanged, but changing the string
      /// changes which entity property is found.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      /// <summary>
      /// Returns a plain descriptor, so callers get this property's descriptor but cannot step into
      /// members of the items it holds.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor AllowedSubDivisions { get { return Get("AllowedSubDivisions"); } }
    }

    /// <summary>
    /// Describes Taxline entities. Scalar accessors come first and return plain descriptors; five
    /// navigation accessors at the end return typed descriptors of related entities. The code does
    /// not tie any ID accessor to a navigation accessor; each is its own lookup by string.
    /// </summary>
    public class TaxlinePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TaxlinePropertyDescriptor Instance = new TaxlinePropertyDescriptor(typeof (Taxline));

      public TaxlinePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TaxlinePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      /// <summary>
      /// Each scalar accessor here is a single Get call with a literal key. A key that no longer
      /// matches a Taxline property fails only when the accessor is read, not when the code is
      /// compiled.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor TaxlineID { get { return Get("TaxlineID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ItemID { get { return Get("ItemID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor BaseAmount { get { return Get("BaseAmount"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor BaseQuantity { get { return Get("BaseQuantity"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor PaymentMethodID { get { return Get("PaymentMethodID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Amount { get { return Get("Amount"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TypeID { get { return Get("TypeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor RateID { get { return Get("RateID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor OverrideCodeID { get { return Get("OverrideCodeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// The type argument picks the descriptor class returned, which opens that class's members to
      /// chaining. For example, TaxlinePropertyDescriptor.Instance.TaxRate.Code reaches the Code
      /// accessor of TaxRatePropertyDescriptor through the TaxRate key.
      /// </summary>
      public DeclarationItemPropertyDescriptor DeclarationItem { get { return Get<DeclarationItemPropertyDescriptor>("DeclarationItem"); } }
      /// <summary>
      /// TaxPaymentMethod here and TaxPaymentMethodPropertyDescriptor.Taxline point at each other.
      /// A chain can therefore alternate, as in Instance.TaxPaymentMethod.Taxline.TaxPaymentMethod,
      /// and each step is a separate Get&lt;T&gt; call through the base class.
      /// </summary>
      public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod { get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod"); } }
      public TaxOverrideCodePropertyDescriptor TaxOverrideCode { get { return Get<TaxOverrideCodePropertyDescriptor>("TaxOverrideCode"); } }
      public TaxTypePropertyDescriptor TaxType { get { return Get<TaxTypePropertyDescriptor>("TaxType"); } }
      public TaxRatePropertyDescriptor TaxRate { get { return Get<TaxRatePropertyDescriptor>("TaxRate"); } }
    }

    /// <summary>
    /// Describes TaxlineResponse entities. The related tax entities match those of Taxline, but the
    /// ID keys are named differently: TaxTypeID instead of TypeID, TaxRateID instead of RateID,
    /// TaxOverrideID instead of OverrideCodeID and TaxPaymentMethodID instead of PaymentMethodID.
    /// Accessors cannot be copied between the two classes without checking each key.
    /// </summary>
    public class TaxlineResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TaxlineResponsePropertyDescriptor Instance = new TaxlineResponsePropertyDescriptor(typeof(TaxlineResponse));

      public TaxlineResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TaxlineResponsePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      /// <summary>
      /// The key is written "TaxLineResponseID", with a capital L, while the class and type use
      /// "Taxline". The string is passed as written, so its casing must follow the entity property
      /// and not the class name.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor TaxLineResponseID { get { return Get("TaxLineResponseID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxTypeID { get { return Get("TaxTypeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxPaymentMethodID { get { return Get("TaxPaymentMethodID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxRateID { get { return Get("TaxRateID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxOverrideID { get { return Get("TaxOverrideID"); } }
      /// <summary>
      /// TaxRevenue, FormatedTaxRevenue and PreviousTaxRevenue are three independent keys. Nothing
      /// here derives one from another.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor TaxRevenue { get { return Get("TaxRevenue"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor FormatedTaxRevenue { get { return Get("FormatedTaxRevenue"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor PreviousTaxRevenue { get { return Get("PreviousTaxRevenue"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public TaxOverrideCodePropertyDescriptor TaxOverrideCode { get { return Get<TaxOverrideCodePropertyDescriptor>("TaxOverrideCode"); } }
      public TaxRatePropertyDescriptor TaxRate { get { return Get<TaxRatePropertyDescriptor>("TaxRate"); } }
      public TaxTypePropertyDescriptor TaxType { get { return Get<TaxTypePropertyDescriptor>("TaxType"); } }
      public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod { get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod"); } }
      /// <summary>
      /// These two accessors return descriptors for the linking entities whose names join a parent
      /// type with TaxlineResponse. A chain from a response can continue into those descriptors'
      /// own members.
      /// </summary>
      public SadAcceptanceResponseTaxlineResponsePropertyDescriptor SadAcceptanceResponseTaxlineResponse { get { return Get<SadAcceptanceResponseTaxlineResponsePropertyDescriptor>("SadAcceptanceResponseTaxlineResponse"); } }
      public DeclarationItemResponseTaxlineResponsePropertyDescriptor DeclarationItemResponseTaxlineResponse { get { return Get<DeclarationItemResponseTaxlineResponsePropertyDescriptor>("DeclarationItemResponseTaxlineResponse"); } }
    }

    /// <summary>
    /// Describes TaxOverrideCode entities with only an ID, a code and a description, and no
    /// navigation accessors. Chains that reach this class stop here.
    /// </summary>
    public class TaxOverrideCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TaxOverrideCodePropertyDescriptor Instance = new TaxOverrideCodePropertyDescriptor(typeof(TaxOverrideCode));
    
      public TaxOverrideCodePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TaxOverrideCodePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxOverrideCodeID { get { return Get("TaxOverrideCodeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      /// <summary>
      /// Like every Description_ member in this file, this maps to the key "Description", not to
      /// the member name.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
    }

    /// <summary>
    /// Describes TaxPaymentMethod entities. Besides the flags, it has one typed back-reference to
    /// Taxline and three collection-like properties returned as plain descriptors.
    /// </summary>
    public class TaxPaymentMethodPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TaxPaymentMethodPropertyDescriptor Instance = new TaxPaymentMethodPropertyDescriptor(typeof(TaxPaymentMethod));

      public TaxPaymentMethodPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TaxPaymentMethodPropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxPaymentMethodID { get { return Get("TaxPaymentMethodID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      /// <summary>
      /// IsExport and IsImport are listed in the opposite order from TaxRate and TaxType. Each is
      /// an independent lookup, so the order of declaration has no effect.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor IsExport { get { return Get("IsExport"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsImport { get { return Get("IsImport"); } }
      public TaxlinePropertyDescriptor Taxline { get { return Get<TaxlinePropertyDescriptor>("Taxline"); } }
      /// <summary>
      /// The two accessors differ only by a suffix. Here the "_1" is kept in the key string itself,
      /// unlike the underscore on Description_, which is dropped. For each member, read the string
      /// rather than assuming a naming rule.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses { get { return Get("ItemAmendmentTaxlineResponses"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses_1 { get { return Get("ItemAmendmentTaxlineResponses_1"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ExcludedMethodOfPayments { get { return Get("ExcludedMethodOfPayments"); } }
    }

    /// <summary>
    /// Describes TaxRate entities. Its five accessors and their keys are the same as
    /// TaxTypePropertyDescriptor's, apart from the ID key.
    /// </summary>
    public class TaxRatePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TaxRatePropertyDescriptor Instance = new TaxRatePropertyDescriptor(typeof(TaxRate));

      public TaxRatePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TaxRatePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxRateID { get { return Get("TaxRateID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsImport { get { return Get("IsImport"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsExport { get { return Get("IsExport"); } }
    }

    /// <summary>
    /// Describes TaxType entities with the same accessor set as TaxRatePropertyDescriptor: ID,
    /// Code, Description and the import and export flags.
    /// </summary>
    public class TaxTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TaxTypePropertyDescriptor Instance = new TaxTypePropertyDescriptor(typeof(TaxType));

      public TaxTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TaxTypePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TaxTypeID { get { return Get("TaxTypeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsImport { get { return Get("IsImport"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsExport { get { return Get("IsExport"); } }
    }

    /// <summary>
    /// Describes Team entities. Audit fields and RowVersion are plain accessors; Site is the one
    /// typed navigation accessor.
    /// </summary>
    public class TeamPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TeamPropertyDescriptor Instance = new TeamPropertyDescriptor(typeof(Team));
    
      public TeamPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TeamPropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TeamID { get { return Get("TeamID"); } }
      /// <summary>
      /// SiteID is a scalar key, separate from the Site navigation accessor below. Reading one does
      /// not involve the other.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor SiteID { get { return Get("SiteID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TeamName { get { return Get("TeamName"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsActive { get { return Get("IsActive"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// Users returns a plain descriptor, so a chain cannot continue into the members of the users
      /// it holds.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Users { get { return Get("Users"); } }
      /// <summary>
      /// Returns a SitePropertyDescriptor, so calls such as TeamPropertyDescriptor.Instance.Site
      /// can continue into that class's members.
      /// </summary>
      public SitePropertyDescriptor Site { get { return Get<SitePropertyDescriptor>("Site"); } }
    }

    /// <summary>
    /// Describes Template entities. Flat keys that name related data, such as
    /// TemplateTypeDescription and CreatedByUsername, sit alongside typed navigation accessors to
    /// Account, TemplateType and User.
    /// </summary>
    public class TemplatePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TemplatePropertyDescriptor Instance = new TemplatePropertyDescriptor(typeof(Template));

      public TemplatePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TemplatePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TemplateID { get { return Get("TemplateID"); } }
      /// <summary>
      /// Like Description_, the member name carries a trailing underscore while the key is "Name".
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Xml { get { return Get("Xml"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TemplateTypeID { get { return Get("TemplateTypeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor AccountID { get { return Get("AccountID"); } }
      /// <summary>
      /// This flat key and the TemplateType navigation accessor below are separate lookups.
      /// Changing one has no effect on the other.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor TemplateTypeDescription { get { return Get("TemplateTypeDescription"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ShortCode { get { return Get("ShortCode"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor NumberOfItems { get { return Get("NumberOfItems"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// TemplateItems is returned as a plain descriptor, so there is no typed step into template
      /// items from here.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor TemplateItems { get { return Get("TemplateItems"); } }
      /// <summary>
      /// CreatedByUsername is its own key, distinct from both CreatedBy and the User navigation
      /// accessor. Each is resolved on its own.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedByUsername { get { return Get("CreatedByUsername"); } }
      public AccountPropertyDescriptor Account { get { return Get<AccountPropertyDescriptor>("Account"); } }
      public TemplateTypePropertyDescriptor TemplateType { get { return Get<TemplateTypePropertyDescriptor>("TemplateType"); } }
      public UserPropertyDescriptor User { get { return Get<UserPropertyDescriptor>("User"); } }
    }

    /// <summary>
    /// Describes TemplateType entities: an ID, a description and four boolean-style flags, with no
    /// navigation accessors.
    /// </summary>
    public class TemplateTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TemplateTypePropertyDescriptor Instance = new TemplateTypePropertyDescriptor(typeof(TemplateType));

      public TemplateTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TemplateTypePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TemplateTypeID { get { return Get("TemplateTypeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsImport { get { return Get("IsImport"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsExport { get { return Get("IsExport"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsItemLevelOnly { get { return Get("IsItemLevelOnly"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsItemTemplateType { get { return Get("IsItemTemplateType"); } }
    }

    /// <summary>
    /// Describes TextMessage entities. Its three typed accessors point at status and user
    /// descriptors; the matching ID keys appear as plain scalars above them.
    /// </summary>
    public class TextMessagePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TextMessagePropertyDescriptor Instance = new TextMessagePropertyDescriptor(typeof(TextMessage));

      public TextMessagePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TextMessagePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TextMessageID { get { return Get("TextMessageID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor MessageStatusID { get { return Get("MessageStatusID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor RecipientID { get { return Get("RecipientID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor SenderID { get { return Get("SenderID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Message { get { return Get("Message"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor IsDeleted { get { return Get("IsDeleted"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public TextMessageStatusPropertyDescriptor MessageStatus { get { return Get<TextMessageStatusPropertyDescriptor>("MessageStatus"); } }
      /// <summary>
      /// Recipient and Sender both return TextMessageUserPropertyDescriptor. They are told apart
      /// only by the key string passed to Get&lt;T&gt;, so swapping the strings would swap which
      /// relation each member reaches without any compile error.
      /// </summary>
      public TextMessageUserPropertyDescriptor Recipient { get { return Get<TextMessageUserPropertyDescriptor>("Recipient"); } }
      public TextMessageUserPropertyDescriptor Sender { get { return Get<TextMessageUserPropertyDescriptor>("Sender"); } }
    }

    /// <summary>
    /// Describes TextMessageStatus entities. TextMessages leads back toward the messages but is
    /// returned as a plain descriptor.
    /// </summary>
    public class TextMessageStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TextMessageStatusPropertyDescriptor Instance = new TextMessageStatusPropertyDescriptor(typeof(TextMessageStatus));

      public TextMessageStatusPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TextMessageStatusPropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TextMessageStatusID { get { return Get("TextMessageStatusID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TextMessages { get { return Get("TextMessages"); } }
    }

    /// <summary>
    /// Describes TextMessageUser entities. UserType is the one typed accessor, keyed "UserType",
    /// while the scalar key is TextMessageUserTypeID.
    /// </summary>
    public class TextMessageUserPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TextMessageUserPropertyDescriptor Instance = new TextMessageUserPropertyDescriptor(typeof(TextMessageUser));
    
      public TextMessageUserPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TextMessageUserPropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TextMessageUserID { get { return Get("TextMessageUserID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TextMessageUserTypeID { get { return Get("TextMessageUserTypeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Port { get { return Get("Port"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor UserName { get { return Get("UserName"); } }
      /// <summary>
      /// Returns TextMessageUserTypePropertyDescriptor. A chain such as
      /// TextMessagePropertyDescriptor.Instance.Sender.UserType.Description_ walks from a message
      /// to the description of its sender's user type.
      /// </summary>
      public TextMessageUserTypePropertyDescriptor UserType { get { return Get<TextMessageUserTypePropertyDescriptor>("UserType"); } }
    }

    /// <summary>
    /// Describes TextMessageUserType entities with only an ID and a description. Chains that reach
    /// this class end here.
    /// </summary>
    public class TextMessageUserTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TextMessageUserTypePropertyDescriptor Instance = new TextMessageUserTypePropertyDescriptor(typeof(TextMessageUserType));

      public TextMessageUserTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TextMessageUserTypePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TextMessageUserTypeID { get { return Get("TextMessageUserTypeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
    }

    /// <summary>
    /// Describes TrainingModeEntry entities. Each entry links to two declarations, and both are
    /// returned through the same descriptor class.
    /// </summary>
    public class TrainingModeEntryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TrainingModeEntryPropertyDescriptor Instance = new TrainingModeEntryPropertyDescriptor(typeof(TrainingModeEntry));

      public TrainingModeEntryPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TrainingModeEntryPropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TrainingModeEntryID { get { return Get("TrainingModeEntryID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor OriginalDeclarationID { get { return Get("OriginalDeclarationID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor TrainingModeDeclarationID { get { return Get("TrainingModeDeclarationID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor ReportData { get { return Get("ReportData"); } }
      /// <summary>
      /// Sender here is a plain descriptor, unlike TextMessagePropertyDescriptor.Sender, which is
      /// typed. A chain cannot continue from this one.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Sender { get { return Get("Sender"); } }
      /// <summary>
      /// OriginalDeclaration and TrainingModeDeclaration both return DeclarationPropertyDescriptor.
      /// Only their key strings decide which relation is followed.
      /// </summary>
      public DeclarationPropertyDescriptor OriginalDeclaration { get { return Get<DeclarationPropertyDescriptor>("OriginalDeclaration"); } }
      public DeclarationPropertyDescriptor TrainingModeDeclaration { get { return Get<DeclarationPropertyDescriptor>("TrainingModeDeclaration"); } }
    }

    /// <summary>
    /// Describes TransportMode entities with an ID, a code and a description.
    /// </summary>
    public class TransportModePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      internal static TransportModePropertyDescriptor Instance = new TransportModePropertyDescriptor(typeof(TransportMode));

      public TransportModePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TransportModePropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      public FensaFen.Util.AdaptedPropertyDescriptor TransportModeID { get { return Get("TransportModeID"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
    }

    public partial class TriStateRequirementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// The class is partial, so it may have other members declared elsewhere in the class. The
      /// part shown here has the two constructors and two accessors but no static Instance.
      /// </summary>
      public TriStateRequirementPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath){ }
      protected TriStateRequirementPropertyDescriptor(Type pComponentType) : base (pComponentType) { }
      /// <summary>
      /// This key ends in "Id" rather than "ID" as in the other classes. The string is passed as
      /// written, so it has to match this entity's own property name.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor TriStateRequirementId { get { return Get("TriStateRequirementId"); } }
      public FensaFen.Util.AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
    }
  }
}
