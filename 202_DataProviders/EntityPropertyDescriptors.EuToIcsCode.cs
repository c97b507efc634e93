/*
 * Typed property-path descriptors for a group of declaration-related entities, each nested in the
 * static partial EntityPropertyDescriptors class. Each getter passes a fixed string to the
 * inherited Get. Where the property leads to another entity, it calls Get<T> instead, with T
 * naming that entity's descriptor class, so a path can be walked in code such as
 * ExcludedMethodOfPaymentPropertyDescriptor.Instance.Cpc. Each class has two constructors: a
 * public one taking a parent descriptor and a path, and a protected one taking the entity Type.
 * Where a static Instance is declared, it is the root descriptor built through the protected
 * constructor, and it is the only field any class here holds.
 */
using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  #region EntityPropertyDescriptors
  public static partial class EntityPropertyDescriptors
  {
    #region QuanebexRelatedDeclarationPropertyDescriptor
    /// <summary>
    /// Descriptor for QuanebexRelatedDeclaration. All ten of its members are returned as plain
    /// AdaptedPropertyDescriptor, so a path through it ends at the chosen column and cannot be
    /// chained into another typed descriptor.
    /// </summary>
    public class QuanebexRelatedDeclarationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      /// <summary>
      /// Public constructor for a descriptor placed below another one. pParentDescriptor and
      /// pPropertyPath go to the base unchanged, and this class adds no state of its own.
      /// </summary>
      public QuanebexRelatedDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      /// <summary>
      /// Protected constructor for the root form, given only the entity Type; the static Instance
      /// at the end of the class is built through it.
      /// </summary>
      protected QuanebexRelatedDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      /// <summary>
      /// Each getter calls Get with the literal shown on every read. The string, not the C# member
      /// name, is what reaches Get, so renaming the member keeps the path while editing the string
      /// changes it.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationId { get { return Get("DeclarationId"); } }
      public AdaptedPropertyDescriptor TraderReference { get { return Get("TraderReference"); } }
      public AdaptedPropertyDescriptor NominatedAgentId { get { return Get("NominatedAgentId"); } }
      public AdaptedPropertyDescriptor ShedId { get { return Get("ShedId"); } }
      public AdaptedPropertyDescriptor ReceiptLocationId { get { return Get("ReceiptLocationId"); } }
      public AdaptedPropertyDescriptor BadgeId { get { return Get("BadgeId"); } }
      /// <summary>
      /// The air waybill prefix, master, house and split reference are four separate columns, each
      /// with its own Get call; nothing here combines them.
      /// </summary>
      public AdaptedPropertyDescriptor AirWaybillPrefix { get { return Get("AirWaybillPrefix"); } }
      public AdaptedPropertyDescriptor AirWaybillMaster { get { return Get("AirWaybillMaster"); } }
      public AdaptedPropertyDescriptor AirWaybillHouse { get { return Get("AirWaybillHouse"); } }
      public AdaptedPropertyDescriptor AirWaybillSplitReference { get { return Get("AirWaybillSplitReference"); } }



      /// <summary>
      /// Root descriptor for QuanebexRelatedDeclaration, created by the static initializer from
      /// typeof(QuanebexRelatedDeclaration) and visible only inside this assembly.
      /// </summary>
      internal static QuanebexRelatedDeclarationPropertyDescriptor Instance = new QuanebexRelatedDeclarationPropertyDescriptor(typeof(QuanebexRelatedDeclaration));
    }
    #endregion

    #region EuCustomsOfficePropertyDescriptor
    /// <summary>
    /// Derives straight from AdaptedPropertyDescriptor rather than
    /// DeclarationBusinessObjectBasePropertyDescriptor. It therefore carries only what that base
    /// gives plus the columns listed here, including its own CreatedOn, ModifiedBy, RowVersion and
    /// IsActive.
    /// </summary>
    public class EuCustomsOfficePropertyDescriptor : AdaptedPropertyDescriptor
    {
      /// <summary>
      /// Same parent-and-path form as the other descriptors, here passed to
      /// AdaptedPropertyDescriptor directly.
      /// </summary>
      public EuCustomsOfficePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      /// <summary>
      /// Root constructor; the type handed in is typeof(EuCustomsOffice) when Instance is built.
      /// </summary>
      protected EuCustomsOfficePropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor EuCustomsOfficeID { get { return Get("EuCustomsOfficeID"); } }
      public AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
      public AdaptedPropertyDescriptor CustomsOfficeReference { get { return Get("CustomsOfficeReference"); } }
      public AdaptedPropertyDescriptor MainOfficeReference { get { return Get("MainOfficeReference"); } }
      public AdaptedPropertyDescriptor HigherAuthorityReference { get { return Get("HigherAuthorityReference"); } }
      /// <summary>
      /// The member is Name_ but Get receives "Name", so any code reading the resulting path sees
      /// Name.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor Street1 { get { return Get("Street1"); } }
      public AdaptedPropertyDescriptor Street2 { get { return Get("Street2"); } }
      public AdaptedPropertyDescriptor Street3 { get { return Get("Street3"); } }
      public AdaptedPropertyDescriptor City { get { return Get("City"); } }
      public AdaptedPropertyDescriptor State { get { return Get("State"); } }
      public AdaptedPropertyDescriptor PostCode { get { return Get("PostCode"); } }
      public AdaptedPropertyDescriptor TelephoneNumber { get { return Get("TelephoneNumber"); } }
      public AdaptedPropertyDescriptor FaxNumber { get { return Get("FaxNumber"); } }
      public AdaptedPropertyDescriptor EmailAddress { get { return Get("EmailAddress"); } }
      /// <summary>
      /// ValidFrom and NctsEntryDate are plain columns like the rest; this class does no conversion
      /// or date handling on them.
      /// </summary>
      public AdaptedPropertyDescriptor ValidFrom { get { return Get("ValidFrom"); } }
      public AdaptedPropertyDescriptor NctsEntryDate { get { return Get("NctsEntryDate"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public AdaptedPropertyDescriptor IsActive { get { return Get("IsActive"); } }
      /// <summary>
      /// SadHeaders comes back as plain AdaptedPropertyDescriptor. SadHeaderPropertyDescriptor
      /// members such as DeclarationUcr therefore cannot be reached from it at compile time, unlike
      /// the typed Country below.
      /// </summary>
      public AdaptedPropertyDescriptor SadHeaders { get { return Get("SadHeaders"); } }
      /// <summary>
      /// Get&lt;CountryPropertyDescriptor&gt; yields the typed child, so a caller can write
      /// EuCustomsOfficePropertyDescriptor.Instance.Country and then go on to a member of
      /// CountryPropertyDescriptor.
      /// </summary>
      public CountryPropertyDescriptor Country { get { return Get<CountryPropertyDescriptor>("Country"); } }



      /// <summary>
      /// Root EuCustomsOffice descriptor, made once by the static initializer.
      /// </summary>
      internal static EuCustomsOfficePropertyDescriptor Instance = new EuCustomsOfficePropertyDescriptor(typeof(EuCustomsOffice));
    }
    #endregion

    #region ExcludedMethodOfPaymentPropertyDescriptor
    /// <summary>
    /// Descriptor for ExcludedMethodOfPayment. It pairs each key column with a typed navigation:
    /// TaxPaymentMethodID with TaxPaymentMethod, and CpcCodeID with Cpc.
    /// </summary>
    public class ExcludedMethodOfPaymentPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public ExcludedMethodOfPaymentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected ExcludedMethodOfPaymentPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor ExcludedMethodOfPaymentID { get { return Get("ExcludedMethodOfPaymentID"); } }
      public AdaptedPropertyDescriptor TaxPaymentMethodID { get { return Get("TaxPaymentMethodID"); } }
      /// <summary>
      /// The key column string is CpcCodeID while the navigation string is Cpc. The two Get calls
      /// are independent, and nothing in this class ties one name to the other.
      /// </summary>
      public AdaptedPropertyDescriptor CpcCodeID { get { return Get("CpcCodeID"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      /// <summary>
      /// Typed, so Instance.Cpc can be followed by members of CpcPropertyDescriptor;
      /// TaxPaymentMethod below works the same way.
      /// </summary>
      public CpcPropertyDescriptor Cpc { get { return Get<CpcPropertyDescriptor>("Cpc"); } }
      public TaxPaymentMethodPropertyDescriptor TaxPaymentMethod { get { return Get<TaxPaymentMethodPropertyDescriptor>("TaxPaymentMethod"); } }



      /// <summary>
      /// Root ExcludedMethodOfPayment descriptor, built from its Type by the static initializer.
      /// </summary>
      internal static ExcludedMethodOfPaymentPropertyDescriptor Instance = new ExcludedMethodOfPaymentPropertyDescriptor(typeof(ExcludedMethodOfPayment));
    }
    #endregion

    #region FecFailurePropertyDescriptor
    /// <summary>
    /// Descriptor for FecFailure. Besides its key, the FecInstructionID column and RowVersion, it
    /// has three typed navigations: ItemFecFailure, SadHeaderFecFailure and FecInstruction.
    /// </summary>
    public class FecFailurePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public FecFailurePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected FecFailurePropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor FecFailureID { get { return Get("FecFailureID"); } }
      public AdaptedPropertyDescriptor FecInstructionID { get { return Get("FecInstructionID"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public ItemFecFailurePropertyDescriptor ItemFecFailure { get { return Get<ItemFecFailurePropertyDescriptor>("ItemFecFailure"); } }
      public SadHeaderFecFailurePropertyDescriptor SadHeaderFecFailure { get { return Get<SadHeaderFecFailurePropertyDescriptor>("SadHeaderFecFailure"); } }
      /// <summary>
      /// A path can run from FecFailure to FecInstruction and on to its Code or Name_.
      /// FecInstructionPropertyDescriptor hands FecFailures back untyped, though, so the way back
      /// does not chain.
      /// </summary>
      public FecInstructionPropertyDescriptor FecInstruction { get { return Get<FecInstructionPropertyDescriptor>("FecInstruction"); } }



      /// <summary>
      /// Root FecFailure descriptor.
      /// </summary>
      internal static FecFailurePropertyDescriptor Instance = new FecFailurePropertyDescriptor(typeof(FecFailure));
    }
    #endregion

    #region FecInstructionPropertyDescriptor
    /// <summary>
    /// Descriptor for FecInstruction. Name_, Code, FecFailures and FecInstructionDeclarationTypes
    /// are all returned untyped.
    /// </summary>
    public class FecInstructionPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public FecInstructionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected FecInstructionPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor FecInstructionID { get { return Get("FecInstructionID"); } }
      /// <summary>
      /// As elsewhere here, Name_ passes "Name" to Get.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor FecFailures { get { return Get("FecFailures"); } }
      /// <summary>
      /// Returned untyped even though FecInstructionDeclarationTypePropertyDescriptor exists below.
      /// Reaching that class's members needs a separate start from its own Instance.
      /// </summary>
      public AdaptedPropertyDescriptor FecInstructionDeclarationTypes { get { return Get("FecInstructionDeclarationTypes"); } }



      internal static FecInstructionPropertyDescriptor Instance = new FecInstructionPropertyDescriptor(typeof(FecInstruction));
    }
    #endregion

    #region FecInstructionDeclarationTypePropertyDescriptor
    /// <summary>
    /// Descriptor for FecInstructionDeclarationType. It carries the keys DeclarationTypeID and
    /// FecInstructionID together with typed navigations to both entities.
    /// </summary>
    public class FecInstructionDeclarationTypePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public FecInstructionDeclarationTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected FecInstructionDeclarationTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor FecInstructionDeclarationTypeID { get { return Get("FecInstructionDeclarationTypeID"); } }
      public AdaptedPropertyDescriptor DeclarationTypeID { get { return Get("DeclarationTypeID"); } }
      public AdaptedPropertyDescriptor FecInstructionID { get { return Get("FecInstructionID"); } }
      /// <summary>
      /// Header and Item come back as plain descriptors, like the key columns beside them.
      /// </summary>
      public AdaptedPropertyDescriptor Header { get { return Get("Header"); } }
      public AdaptedPropertyDescriptor Item { get { return Get("Item"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public DeclarationTypePropertyDescriptor DeclarationType { get { return Get<DeclarationTypePropertyDescriptor>("DeclarationType"); } }
      /// <summary>
      /// Typed, so Instance.FecInstruction.Code walks from this entity to the instruction's Code
      /// column in one expression.
      /// </summary>
      public FecInstructionPropertyDescriptor FecInstruction { get { return Get<FecInstructionPropertyDescriptor>("FecInstruction"); } }



      /// <summary>
      /// Root FecInstructionDeclarationType descriptor.
      /// </summary>
      internal static FecInstructionDeclarationTypePropertyDescriptor Instance = new FecInstructionDeclarationTypePropertyDescriptor(typeof(FecInstructionDeclarationType));
    }
    #endregion

    #region FsdDeclarationReportViewPropertyDescriptor
    /// <summary>
    /// Descriptor for FsdDeclarationReportView, with eleven plain columns and no typed navigation.
    /// </summary>
    public class FsdDeclarationReportViewPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public FsdDeclarationReportViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected FsdDeclarationReportViewPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor SupplementaryDeclarationID { get { return Get("SupplementaryDeclarationID"); } }
      /// <summary>
      /// Here DeclarationType is a plain column, while in
      /// FecInstructionDeclarationTypePropertyDescriptor the same name gives a typed
      /// DeclarationTypePropertyDescriptor. The return type, not the string, decides whether a path
      /// can go further.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationType { get { return Get("DeclarationType"); } }
      public AdaptedPropertyDescriptor FsdDeclarationID { get { return Get("FsdDeclarationID"); } }
      public AdaptedPropertyDescriptor TaxPoint { get { return Get("TaxPoint"); } }
      public AdaptedPropertyDescriptor EntryTime { get { return Get("EntryTime"); } }
      public AdaptedPropertyDescriptor AcceptanceTime { get { return Get("AcceptanceTime"); } }
      public AdaptedPropertyDescriptor EpuNumber { get { return Get("EpuNumber"); } }
      public AdaptedPropertyDescriptor EntryNumber { get { return Get("EntryNumber"); } }
      public AdaptedPropertyDescriptor DeclarationUcr { get { return Get("DeclarationUcr"); } }
      public AdaptedPropertyDescriptor DeclarationUcrPart { get { return Get("DeclarationUcrPart"); } }
      public AdaptedPropertyDescriptor JobReference { get { return Get("JobReference"); } }



      /// <summary>
      /// Root FsdDeclarationReportView descriptor.
      /// </summary>
      internal static FsdDeclarationReportViewPropertyDescriptor Instance = new FsdDeclarationReportViewPropertyDescriptor(typeof(FsdDeclarationReportView));
    }
    #endregion

    #region FsdDeclarationViewPropertyDescriptor
    /// <summary>
    /// Descriptor for FsdDeclarationView, with four plain columns only.
    /// </summary>
    public class FsdDeclarationViewPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public FsdDeclarationViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected FsdDeclarationViewPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      /// <summary>
      /// Get receives "DeclarationID" here, while QuanebexRelatedDeclarationPropertyDescriptor
      /// passes "DeclarationId"; each class sends exactly its own literal.
      /// </summary>
      public AdaptedPropertyDescriptor DeclarationID { get { return Get("DeclarationID"); } }
      public AdaptedPropertyDescriptor AuthorisedTraderID { get { return Get("AuthorisedTraderID"); } }
      public AdaptedPropertyDescriptor ReportingPeriod { get { return Get("ReportingPeriod"); } }
      public AdaptedPropertyDescriptor BranchReference { get { return Get("BranchReference"); } }



      /// <summary>
      /// Root FsdDeclarationView descriptor.
      /// </summary>
      internal static FsdDeclarationViewPropertyDescriptor Instance = new FsdDeclarationViewPropertyDescriptor(typeof(FsdDeclarationView));
    }
    #endregion

    #region GoodsLocationPropertyDescriptor
    /// <summary>
    /// Descriptor for GoodsLocation; its only typed member is SadHeader.
    /// </summary>
    public class GoodsLocationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public GoodsLocationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected GoodsLocationPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor GoodsLocationID { get { return Get("GoodsLocationID"); } }
      public AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      public AdaptedPropertyDescriptor Location { get { return Get("Location"); } }
      public AdaptedPropertyDescriptor IsLocalClearanceOffice { get { return Get("IsLocalClearanceOffice"); } }
      public AdaptedPropertyDescriptor ChiefCode { get { return Get("ChiefCode"); } }
      /// <summary>
      /// Typed to SadHeaderPropertyDescriptor, so
      /// GoodsLocationPropertyDescriptor.Instance.SadHeader.DeclarationUcr reaches a SAD header
      /// column in one expression.
      /// </summary>
      public SadHeaderPropertyDescriptor SadHeader { get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); } }



      /// <summary>
      /// Root GoodsLocation descriptor.
      /// </summary>
      internal static GoodsLocationPropertyDescriptor Instance = new GoodsLocationPropertyDescriptor(typeof(GoodsLocation));
    }
    #endregion

    #region QuasalixSupervisingOfficeDefaultPropertyDescriptor
    /// <summary>
    /// Descriptor for QuasalixSupervisingOfficeDefault. It shares the typed Country and
    /// CrmCpcDefault navigations and the SearchHash column with
    /// QuasalixSupervisingOfficeUserPropertyDescriptor, but lacks the CreatedOn, CreatedBy and
    /// ModifiedBy columns.
    /// </summary>
    public class QuasalixSupervisingOfficeDefaultPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public QuasalixSupervisingOfficeDefaultPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected QuasalixSupervisingOfficeDefaultPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor QuasalixSupervisingOfficeDefaultID { get { return Get("QuasalixSupervisingOfficeDefaultID"); } }
      public AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor Street { get { return Get("Street"); } }
      public AdaptedPropertyDescriptor City { get { return Get("City"); } }
      public AdaptedPropertyDescriptor PostCode { get { return Get("PostCode"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      /// <summary>
      /// SearchHash is exposed as an ordinary column; this class neither computes nor checks it.
      /// </summary>
      public AdaptedPropertyDescriptor SearchHash { get { return Get("SearchHash"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public CountryPropertyDescriptor Country { get { return Get<CountryPropertyDescriptor>("Country"); } }
      /// <summary>
      /// Typed to CrmCpcDefaultPropertyDescriptor, so paths can continue into that entity's
      /// members.
      /// </summary>
      public CrmCpcDefaultPropertyDescriptor CrmCpcDefault { get { return Get<CrmCpcDefaultPropertyDescriptor>("CrmCpcDefault"); } }



      /// <summary>
      /// Root QuasalixSupervisingOfficeDefault descriptor.
      /// </summary>
      internal static QuasalixSupervisingOfficeDefaultPropertyDescriptor Instance = new QuasalixSupervisingOfficeDefaultPropertyDescriptor(typeof(QuasalixSupervisingOfficeDefault));
    }
    #endregion

    #region QuasalixSupervisingOfficePartyPropertyDescriptor
    /// <summary>
    /// Derives from PartyBasePropertyDescriptor instead of
    /// DeclarationBusinessObjectBasePropertyDescriptor, so it inherits whatever that base adds
    /// alongside the columns listed here.
    /// </summary>
    public class QuasalixSupervisingOfficePartyPropertyDescriptor : PartyBasePropertyDescriptor
    {
      /// <summary>
      /// Parent-and-path constructor passing both arguments to PartyBasePropertyDescriptor.
      /// </summary>
      public QuasalixSupervisingOfficePartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected QuasalixSupervisingOfficePartyPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor PartyID { get { return Get("PartyID"); } }
      public AdaptedPropertyDescriptor PartyTypeID { get { return Get("PartyTypeID"); } }
      public AdaptedPropertyDescriptor AccountID { get { return Get("AccountID"); } }
      public AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
      public AdaptedPropertyDescriptor TradersIdentityNumber { get { return Get("TradersIdentityNumber"); } }
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor ShortCode { get { return Get("ShortCode"); } }
      public AdaptedPropertyDescriptor Street { get { return Get("Street"); } }
      public AdaptedPropertyDescriptor City { get { return Get("City"); } }
      public AdaptedPropertyDescriptor PostCode { get { return Get("PostCode"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// ItemParty, SadHeaderParty, Country and PartyType are all typed, so each can start a longer
      /// path; the ID columns above stay plain.
      /// </summary>
      public ItemPartyPropertyDescriptor ItemParty { get { return Get<ItemPartyPropertyDescriptor>("ItemParty"); } }
      public SadHeaderPartyPropertyDescriptor SadHeaderParty { get { return Get<SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); } }
      public CountryPropertyDescriptor Country { get { return Get<CountryPropertyDescriptor>("Country"); } }
      public PartyTypePropertyDescriptor PartyType { get { return Get<PartyTypePropertyDescriptor>("PartyType"); } }



      /// <summary>
      /// Root QuasalixSupervisingOfficeParty descriptor.
      /// </summary>
      internal static QuasalixSupervisingOfficePartyPropertyDescriptor Instance = new QuasalixSupervisingOfficePartyPropertyDescriptor(typeof(QuasalixSupervisingOfficeParty));
    }
    #endregion

    #region QuasalixSupervisingOfficeUserPropertyDescriptor
    /// <summary>
    /// Descriptor for QuasalixSupervisingOfficeUser. Beyond the name and address columns it lists
    /// CreatedOn, CreatedBy and ModifiedBy.
    /// </summary>
    public class QuasalixSupervisingOfficeUserPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public QuasalixSupervisingOfficeUserPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected QuasalixSupervisingOfficeUserPropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor QuasalixSupervisingOfficeUserID { get { return Get("QuasalixSupervisingOfficeUserID"); } }
      public AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor Street { get { return Get("Street"); } }
      public AdaptedPropertyDescriptor City { get { return Get("City"); } }
      public AdaptedPropertyDescriptor PostCode { get { return Get("PostCode"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor SearchHash { get { return Get("SearchHash"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      public CountryPropertyDescriptor Country { get { return Get<CountryPropertyDescriptor>("Country"); } }
      /// <summary>
      /// Typed, like its counterpart in QuasalixSupervisingOfficeDefaultPropertyDescriptor.
      /// </summary>
      public CrmCpcDefaultPropertyDescriptor CrmCpcDefault { get { return Get<CrmCpcDefaultPropertyDescriptor>("CrmCpcDefault"); } }



      /// <summary>
      /// Root QuasalixSupervisingOfficeUser descriptor.
      /// </summary>
      internal static QuasalixSupervisingOfficeUserPropertyDescriptor Instance = new QuasalixSupervisingOfficeUserPropertyDescriptor(typeof(QuasalixSupervisingOfficeUser));
    }
    #endregion

    #region IcsCodePropertyDescriptor
    /// <summary>
    /// Descriptor for IcsCode, holding four plain columns and one untyped navigation.
    /// </summary>
    public class IcsCodePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      public IcsCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      protected IcsCodePropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor IcsCodeID { get { return Get("IcsCodeID"); } }
      public AdaptedPropertyDescriptor Code { get { return Get("Code"); } }
      /// <summary>
      /// Description_ passes "Description" to Get.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      /// <summary>
      /// SadAcceptanceResponses is untyped, so SadAcceptanceResponsePropertyDescriptor cannot be
      /// chained from here.
      /// </summary>
      public AdaptedPropertyDescriptor SadAcceptanceResponses { get { return Get("SadAcceptanceResponses"); } }



      /// <summary>
      /// Root IcsCode descriptor.
      /// </summary>
      internal static IcsCodePropertyDescriptor Instance = new IcsCodePropertyDescriptor(typeof(IcsCode));
    }
    #endregion

    #region ItemAmendmentTaxlineResponsePropertyDescriptor
    public partial class ItemAmendmentTaxlineResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
    {
      /// <summary>
      /// Public parent-and-path constructor for the item amendment taxline response descriptor.
      /// </summary>
      public ItemAmendmentTaxlineResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
      }
      /// <summary>
      /// Protected constructor taking the entity Type, for a root form of this descriptor.
      /// </summary>
      protected ItemAmendmentTaxlineResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) {
      }


      public AdaptedPropertyDescriptor ItemAmendmentTaxlineResponseID { get { return Get("ItemAmendmentTaxlineResponseID"); } }
      public AdaptedPropertyDescriptor ItemResponseID { get { return Get("ItemResponseID"); } }
      /// <summary>
      /// Previous and Current columns come in pairs for tax rate, tax override code, tax type and
      /// method of payment. Each pair is two independent Get calls.
      /// </summary>
      public AdaptedPropertyDescriptor PreviousTaxRateID { get { return Get("PreviousTaxRateID"); } }
      public AdaptedPropertyDescriptor CurrentTaxRateID { get { return Get("CurrentTaxRateID"); } }
      public AdaptedPropertyDescriptor PreviousTaxOverrideCodeID { get { return Get("PreviousTaxOverrideCodeID"); } }
      public AdaptedPropertyDescriptor CurrentTaxOverrideCodeID { get { return Get("CurrentTaxOverrideCodeID"); } }
      public AdaptedPropertyDescriptor PreviousTaxTypeID { get { return Get("PreviousTaxTypeID"); } }
      public AdaptedPropertyDescriptor CurrentTaxTypeID { get { return Get("CurrentTaxTypeID"); } }
      public AdaptedPropertyDescriptor PreviousMethodOfPaymentID { get { return Get("PreviousMethodOfPaymentID"); } }
      public AdaptedPropertyDescriptor CurrentMethodOfPaymentID { get { return Get("CurrentMethodOfPaymentID"); } }
      /// <summary>
      /// PreviousBaseQuantity is a plain column, like the IDs above it.
      /// </summary>
      public AdaptedPropertyDescriptor PreviousBaseQuantity { get { return Get("PreviousBaseQuantity"); } }


    }
    #endregion

  }
  #endregion

}
