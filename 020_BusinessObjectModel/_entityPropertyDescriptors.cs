namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region Using Directives

  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using FensaFen.Util;

  #endregion

  /// <summary>
  /// Static <see cref="PropertyDescriptor"/> instances for each <see cref="BusinessEntity"/>.
  /// </summary>

  public static partial class EntityPropertyDescriptors {

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AirCarrier"/>.
    /// </summary>
    public partial class AirCarrierPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      public AdaptedPropertyDescriptor Street3 {
        get {
          return base.Get("Street3");
        }
      }
      
      public AdaptedPropertyDescriptor City {
        get {
          return base.Get("City");
        }
      }
      
      public AdaptedPropertyDescriptor State {
        get {
          return base.Get("State");
        }
      }
      
      public AdaptedPropertyDescriptor PostCode {
        get {
          return base.Get("PostCode");
        }
      }
      
      public AdaptedPropertyDescriptor CountryID {
        get {
          return base.Get("CountryID");
        }
      }
      
      public AdaptedPropertyDescriptor Telephone {
        get {
          return base.Get("Telephone");
        }
      }
      
      public AdaptedPropertyDescriptor Fax {
        get {
          return base.Get("Fax");
        }
      }
      
      public AdaptedPropertyDescriptor Email {
        get {
          return base.Get("Email");
        }
      }
      
      public AdaptedPropertyDescriptor Website {
        get {
          return base.Get("Website");
        }
      }
      
      public AdaptedPropertyDescriptor IsActive {
        get {
          return base.Get("IsActive");
        }
      }
      
      public AdaptedPropertyDescriptor SendFhl {
        get {
          return base.Get("SendFhl");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedOn {
        get {
          return base.Get("CreatedOn");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedBy {
        get {
          return base.Get("CreatedBy");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedOn {
        get {
          return base.Get("ModifiedOn");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedBy {
        get {
          return base.Get("ModifiedBy");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return base.Get("RowVersion");
        }
      }
      
      public UserPropertyDescriptor UserCreated {
        get {
          return base.Get<UserPropertyDescriptor>("UserCreated");
        }
      }
      
      public UserPropertyDescriptor UserModified {
        get {
          return base.Get<UserPropertyDescriptor>("UserModified");
        }
      }
      
      public CountryPropertyDescriptor Country {
        get {
          return base.Get<CountryPropertyDescriptor>("Country");
        }
      }
      
      internal static AirCarrierPropertyDescriptor Instance = new AirCarrierPropertyDescriptor(typeof(AirCarrier));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AirTransportZone"/>.
    /// </summary>
    public class AirTransportZonePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AirTransportZonePropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AirTransportZonePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AirTransportZonePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor AirTransportZoneID {
        get {
          return base.Get("AirTransportZoneID");
        }
      }
      
      public AdaptedPropertyDescriptor PercentagePaid {
        get {
          return base.Get("PercentagePaid");
        }
      }
      
      public AdaptedPropertyDescriptor Name_ {
        get {
          return base.Get("Name");
        }
      }
      
      public AdaptedPropertyDescriptor Description_ {
        get {
          return base.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return base.Get("RowVersion");
        }
      }

      internal static AirTransportZonePropertyDescriptor
        Instance = new AirTransportZonePropertyDescriptor(typeof(AirTransportZone));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AIStatementCode"/>.
    /// </summary>
    public class AIStatementCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AIStatementCodePropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AIStatementCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AIStatementCodePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor AIStatementCodeID {
        get {
          return base.Get("AIStatementCodeID");
        }
      }
      
      public AdaptedPropertyDescriptor Code {
        get {
          return base.Get("Code");
        }
      }
      
      public AdaptedPropertyDescriptor Name_ {
        get {
          return base.Get("Name");
        }
      }
      
      public AdaptedPropertyDescriptor Description_ {
        get {
          return base.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor IsImport {
        get {
          return base.Get("IsImport");
        }
      }
      
      public AdaptedPropertyDescriptor IsExport {
        get {
          return base.Get("IsExport");
        }
      }
      
      public AdaptedPropertyDescriptor IsHeaderLevel {
        get {
          return base.Get("IsHeaderLevel");
        }
      }
      
      public AdaptedPropertyDescriptor IsItemLevel {
        get {
          return base.Get("IsItemLevel");
        }
      }
      
      public AdaptedPropertyDescriptor
        CrmAiStatements {
        get {
          return base.Get("CrmAiStatements");
        }
      }

      internal static AIStatementCodePropertyDescriptor
        Instance = new AIStatementCodePropertyDescriptor(typeof(AIStatementCode));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AIStatement"/>.
    /// </summary>
    public class AIStatementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AIStatementPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AIStatementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AIStatementPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor AIStatementID {
        get {
          return base.Get("AIStatementID");
        }
      }
      
      public AdaptedPropertyDescriptor StatementCodeID {
        get {
          return base.Get("StatementCodeID");
        }
      }
      
      public AdaptedPropertyDescriptor Text {
        get {
          return base.Get("Text");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return base.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// <see cref="AIStatementCodePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="AIStatementCode"/>.
      /// </summary>
      public AIStatementCodePropertyDescriptor AIStatementCode {
        get {
          return base.Get<AIStatementCodePropertyDescriptor>("AIStatementCode");
        }
      }
      
      public SadHeaderAiStatementPropertyDescriptor SadHeaderAiStatement {
        get {
          return base.Get<SadHeaderAiStatementPropertyDescriptor>("SadHeaderAiStatement");
        }
      }

      public DeclarationItemAiStatementPropertyDescriptor DeclarationItemAiStatement
      {
          get
          {
              return base.Get<DeclarationItemAiStatementPropertyDescriptor>("DeclarationItemAiStatement");
          }
      }

      internal static AIStatementPropertyDescriptor
        Instance = new AIStatementPropertyDescriptor(typeof(AIStatement));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AllowedCpc"/>.
    /// </summary>
    public class AllowedCpcPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AllowedCpcPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AllowedCpcPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AllowedCpcPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor CpcCodeDeclarationTypeID {
        get {
          return base.Get("CpcCodeDeclarationTypeID");
        }
      }
      
      public AdaptedPropertyDescriptor CpcCodeID {
        get {
          return base.Get("CpcCodeID");
        }
      }
      
      public AdaptedPropertyDescriptor DeclarationTypeID {
        get {
          return base.Get("DeclarationTypeID");
        }
      }
      
      /// <summary>
      /// <see cref="CpcPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="Cpc"/>.
      /// </summary>
      public CpcPropertyDescriptor Cpc {
        get {
          return base.Get<CpcPropertyDescriptor>("Cpc");
        }
      }
      
      /// <summary>
      /// <see cref="DeclarationTypePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="DeclarationType"/>.
      /// </summary>
      public DeclarationTypePropertyDescriptor DeclarationType {
        get {
          return base.Get<DeclarationTypePropertyDescriptor>("DeclarationType");
        }
      }

      internal static AllowedCpcPropertyDescriptor
        Instance = new AllowedCpcPropertyDescriptor(typeof(AllowedCpc));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AllowedDocumentStatus"/>.
    /// </summary>
    public class AllowedDocumentStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AllowedDocumentStatusPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AllowedDocumentStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AllowedDocumentStatusPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor DocumentCodeStatusID {
        get {
          return base.Get("DocumentCodeStatusID");
        }
      }
      
      public AdaptedPropertyDescriptor DocumentCodeID {
        get {
          return base.Get("DocumentCodeID");
        }
      }
      
      public AdaptedPropertyDescriptor DocumentStatusID {
        get {
          return base.Get("DocumentStatusID");
        }
      }
      
      /// <summary>
      /// <see cref="DocumentCodePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="DocumentCode"/>.
      /// </summary>
      public DocumentCodePropertyDescriptor DocumentCode {
        get {
          return base.Get<DocumentCodePropertyDescriptor>("DocumentCode");
        }
      }
      
      /// <summary>
      /// <see cref="DocumentStatusPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="DocumentStatus"/>.
      /// </summary>
      public DocumentStatusPropertyDescriptor DocumentStatus {
        get {
          return base.Get<DocumentStatusPropertyDescriptor>("DocumentStatus");
        }
      }

      internal static AllowedDocumentStatusPropertyDescriptor
        Instance = new AllowedDocumentStatusPropertyDescriptor(typeof(AllowedDocumentStatus));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AllowedEntryType"/>.
    /// </summary>
    public class AllowedEntryTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AllowedEntryTypePropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AllowedEntryTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AllowedEntryTypePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor AllowedEntryTypeID {
        get {
          return base.Get("AllowedEntryTypeID");
        }
      }
      
      public AdaptedPropertyDescriptor Code {
        get {
          return base.Get("Code");
        }
      }
      
      public AdaptedPropertyDescriptor Description_ {
        get {
          return base.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedOn {
        get {
          return base.Get("ModifiedOn");
        }
      }
      
      public AdaptedPropertyDescriptor
        Cpcs {
        get {
          return base.Get("Cpcs");
        }
      }

      internal static AllowedEntryTypePropertyDescriptor
        Instance = new AllowedEntryTypePropertyDescriptor(typeof(AllowedEntryType));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AllowedSubDivision"/>.
    /// </summary>
    public class AllowedSubDivisionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AllowedSubDivisionPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AllowedSubDivisionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AllowedSubDivisionPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor AllowedSubDivisionID {
        get {
          return base.Get("AllowedSubDivisionID");
        }
      }
      
      public AdaptedPropertyDescriptor SubDivisionID {
        get {
          return base.Get("SubDivisionID");
        }
      }
      
      public AdaptedPropertyDescriptor DeclarationTypeID {
        get {
          return base.Get("DeclarationTypeID");
        }
      }
      
      /// <summary>
      /// <see cref="DeclarationTypePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="DeclarationType"/>.
      /// </summary>
      public DeclarationTypePropertyDescriptor DeclarationType {
        get {
          return base.Get<DeclarationTypePropertyDescriptor>("DeclarationType");
        }
      }
      
      /// <summary>
      /// <see cref="SubDivisionPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="SubDivision"/>.
      /// </summary>
      public SubDivisionPropertyDescriptor SubDivision {
        get {
          return base.Get<SubDivisionPropertyDescriptor>("SubDivision");
        }
      }

      internal static AllowedSubDivisionPropertyDescriptor
        Instance = new AllowedSubDivisionPropertyDescriptor(typeof(AllowedSubDivision));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="AmendmentResponse"/>.
    /// </summary>
    public class AmendmentResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a AmendmentResponsePropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public AmendmentResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected AmendmentResponsePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor AmendmentResponseID {
        get {
          return base.Get("AmendmentResponseID");
        }
      }
      
      public AdaptedPropertyDescriptor Label {
        get {
          return base.Get("Label");
        }
      }
      
      public AdaptedPropertyDescriptor PreviousAmount {
        get {
          return base.Get("PreviousAmount");
        }
      }
      
      public AdaptedPropertyDescriptor CurrentAmount {
        get {
          return base.Get("CurrentAmount");
        }
      }
      
      public AdaptedPropertyDescriptor PreviousQuantity {
        get {
          return base.Get("PreviousQuantity");
        }
      }
      
      public AdaptedPropertyDescriptor CurrentQuantity {
        get {
          return base.Get("CurrentQuantity");
        }
      }
      
      public AdaptedPropertyDescriptor PreviousIntegerValue {
        get {
          return base.Get("PreviousIntegerValue");
        }
      }
      
      public AdaptedPropertyDescriptor CurrentIntegerValue {
        get {
          return base.Get("CurrentIntegerValue");
        }
      }
      
      public AdaptedPropertyDescriptor PreviousCharacters {
        get {
          return base.Get("PreviousCharacters");
        }
      }
      
      public AdaptedPropertyDescriptor CurrentCharacters {
        get {
          return base.Get("CurrentCharacters");
        }
      }
      
      public AdaptedPropertyDescriptor IsHeader {
        get {
          return base.Get("IsHeader");
        }
      }
      
      public AdaptedPropertyDescriptor IsItem {
        get {
          return base.Get("IsItem");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return base.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// <see cref="ItemResponseAmendmentResponsePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="ItemResponseAmendmentResponse"/>.
      /// </summary>
      public ItemResponseAmendmentResponsePropertyDescriptor ItemResponseAmendmentResponse {
        get {
          return base.Get<ItemResponseAmendmentResponsePropertyDescriptor>("ItemResponseAmendmentResponse");
        }
      }
      
      public SadAcceptanceResponseAmendmentResponsePropertyDescriptor SadAcceptanceResponseAmendmentResponse {
        get {
          return base.Get<SadAcceptanceResponseAmendmentResponsePropertyDescriptor>("SadAcceptanceResponseAmendmentResponse");
        }
      }

      internal static AmendmentResponsePropertyDescriptor
        Instance = new AmendmentResponsePropertyDescriptor(typeof(AmendmentResponse));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="ArrivalStatus"/>.
    /// </summary>
    public class ArrivalStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a ArrivalStatusPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public ArrivalStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected ArrivalStatusPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor ArrivalStatusID {
        get {
          return base.Get("ArrivalStatusID");
        }
      }
      
      public AdaptedPropertyDescriptor Description_ {
        get {
          return base.Get("Description");
        }
      }

      internal static ArrivalStatusPropertyDescriptor
        Instance = new ArrivalStatusPropertyDescriptor(typeof(ArrivalStatus));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="Badge"/>.
    /// </summary>
    public class BadgePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a BadgePropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public BadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected BadgePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor BadgeID {
        get {
          return base.Get("BadgeID");
        }
      }
      
      public AdaptedPropertyDescriptor BadgeModeID {
        get {
          return base.Get("BadgeModeID");
        }
      }
      
      public AdaptedPropertyDescriptor BadgeTypeID {
        get {
          return base.Get("BadgeTypeID");
        }
      }
      
      public AdaptedPropertyDescriptor OrganisationID {
        get {
          return base.Get("OrganisationID");
        }
      }
      
      public AdaptedPropertyDescriptor UnLocationID {
        get {
          return base.Get("UnLocationID");
        }
      }
      
      public AdaptedPropertyDescriptor DefaultBadgeID {
        get {
          return base.Get("DefaultBadgeID");
        }
      }
      
      public AdaptedPropertyDescriptor Role {
        get {
          return base.Get("Role");
        }
      }
      
      public AdaptedPropertyDescriptor DefaultPrintClientName {
        get {
          return base.Get("DefaultPrintClientName");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedOn {
        get {
          return base.Get("CreatedOn");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedBy {
        get {
          return base.Get("CreatedBy");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedOn {
        get {
          return base.Get("ModifiedOn");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedBy {
        get {
          return base.Get("ModifiedBy");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return base.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// <see cref="CustomsWarehouseRoleSetting"/> for the <see cref="AdaptedPropertyDescriptor"/> of one-to-many associated <see cref="CustomsWarehouseRoleSetting"/>.
      /// </summary>
      public AdaptedPropertyDescriptor
        CustomsWarehouseRoleSettings {
        get {
          return base.Get("CustomsWarehouseRoleSettings");
        }
      }
      
      /// <summary>
      /// <see cref="UnLocationPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="UnLocation"/>.
      /// </summary>
      public UnLocationPropertyDescriptor UnLocation {
        get {
          return base.Get<UnLocationPropertyDescriptor>("UnLocation");
        }
      }
      
      /// <summary>
      /// <see cref="AgentPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="Agent"/>.
      /// </summary>
      public AgentPropertyDescriptor Agent {
        get {
          return base.Get<AgentPropertyDescriptor>("Agent");
        }
      }
      
      /// <summary>
      /// <see cref="BadgeGatewayPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of one-to-many associated <see cref="BadgeGateway"/>.
      /// </summary>
      public AdaptedPropertyDescriptor
        BadgeGateways {
        get {
          return base.Get("BadgeGateways");
        }
      }
      
      /// <summary>
      /// <see cref="BadgeModePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="BadgeMode"/>.
      /// </summary>
      public BadgeModePropertyDescriptor BadgeMode {
        get {
          return base.Get<BadgeModePropertyDescriptor>("BadgeMode");
        }
      }
      
      /// <summary>
      /// <see cref="BadgePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="Badge"/>.
      /// </summary>
      public BadgePropertyDescriptor ShedBadge {
        get {
          return base.Get<BadgePropertyDescriptor>("ShedBadge");
        }
      }
      
      /// <summary>
      /// <see cref="BadgePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="Badge"/>.
      /// </summary>
      public BadgePropertyDescriptor DefaultBadge {
        get {
          return base.Get<BadgePropertyDescriptor>("DefaultBadge");
        }
      }
      
      /// <summary>
      /// <see cref="BadgeTypePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="BadgeType"/>.
      /// </summary>
      public BadgeTypePropertyDescriptor BadgeType {
        get {
          return base.Get<BadgeTypePropertyDescriptor>("BadgeType");
        }
      }
      
      /// <summary>
      /// <see cref="ErtsRoleBadgePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of one-to-many associated <see cref="ErtsRoleBadge"/>.
      /// </summary>
      public AdaptedPropertyDescriptor
        ErtsRoleBadges {
        get {
          return base.Get("ErtsRoleBadges");
        }
      }
      
      /// <summary>
      /// <see cref="ErtsBadgeViewPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="ErtsBadgeView"/>.
      /// </summary>
      public ErtsBadgeViewPropertyDescriptor ErtsBadgeView {
        get {
          return base.Get<ErtsBadgeViewPropertyDescriptor>("ErtsBadgeView");
        }
      }
      
      /// <summary>
      /// <see cref="BadgeFunctionPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of one-to-many associated <see cref="BadgeFunction"/>.
      /// </summary>
      public AdaptedPropertyDescriptor
        AssociatedFunctions {
        get {
          return base.Get("AssociatedFunctions");
        }
      }
      
      /// <summary>
      /// <see cref="DepRoleBadgePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of one-to-many associated <see cref="DepRoleBadge"/>.
      /// </summary>
      public AdaptedPropertyDescriptor
        DepRoleBadges {
        get {
          return base.Get("DepRoleBadges");
        }
      }

      internal static BadgePropertyDescriptor Instance = new BadgePropertyDescriptor(typeof(Badge));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="BadgeFunction"/>.
    /// </summary>
    public class BadgeFunctionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a BadgeFunctionPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public BadgeFunctionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected BadgeFunctionPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor BadgeFunctionID {
        get {
          return base.Get("BadgeFunctionID");
        }
      }
      
      public AdaptedPropertyDescriptor BadgeID {
        get {
          return base.Get("BadgeID");
        }
      }
      
      public AdaptedPropertyDescriptor BadgeFunctionsID {
        get {
          return base.Get("BadgeFunctionsID");
        }
      }
      
      /// <summary>
      /// <see cref="BadgePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="Badge"/>.
      /// </summary>
      public BadgePropertyDescriptor Badge {
        get {
          return base.Get<BadgePropertyDescriptor>("Badge");
        }
      }
      
      /// <summary>
      /// <see cref="BadgeFunctionsPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="BadgeFunctions"/>.
      /// </summary>
      public BadgeFunctionsPropertyDescriptor BadgeFunctions {
        get {
          return base.Get<BadgeFunctionsPropertyDescriptor>("BadgeFunctions");
        }
      }

      internal static BadgeFunctionPropertyDescriptor
        Instance = new BadgeFunctionPropertyDescriptor(typeof(BadgeFunction));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="BadgeFunctions"/>.
    /// </summary>
    public class BadgeFunctionsPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a BadgeFunctionsPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public BadgeFunctionsPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected BadgeFunctionsPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor BadgeFunctionsID {
        get {
          return base.Get("BadgeFunctionsID");
        }
      }
      
      public AdaptedPropertyDescriptor Description_ {
        get {
          return base.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor InternalKey {
        get {
          return base.Get("InternalKey");
        }
      }
      
      public AdaptedPropertyDescriptor BadgeFunctions {
        get {
          return base.Get("BadgeFunctions");
        }
      }

      internal static BadgeFunctionsPropertyDescriptor
        Instance = new BadgeFunctionsPropertyDescriptor(typeof(BadgeFunctions));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="BadgeGateway"/>.
    /// </summary>
    public class BadgeGatewayPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a BadgeGatewayPropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public BadgeGatewayPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected BadgeGatewayPropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor BadgeGatewayID {
        get {
          return base.Get("BadgeGatewayID");
        }
      }
      
      public AdaptedPropertyDescriptor BadgeID {
        get {
          return base.Get("BadgeID");
        }
      }
      
      public AdaptedPropertyDescriptor GatewayID {
        get {
          return base.Get("GatewayID");
        }
      }
      
      public AdaptedPropertyDescriptor MessageAddress {
        get {
          return base.Get("MessageAddress");
        }
      }
      
      public AdaptedPropertyDescriptor IsDefault {
        get {
          return base.Get("IsDefault");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedOn {
        get {
          return base.Get("CreatedOn");
        }
      }
      
      public AdaptedPropertyDescriptor CreatedBy {
        get {
          return base.Get("CreatedBy");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedOn {
        get {
          return base.Get("ModifiedOn");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedBy {
        get {
          return base.Get("ModifiedBy");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return base.Get("RowVersion");
        }
      }
      
      /// <summary>
      /// <see cref="BadgePropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="Badge"/>.
      /// </summary>
      public BadgePropertyDescriptor Badge {
        get {
          return base.Get<BadgePropertyDescriptor>("Badge");
        }
      }
      
      /// <summary>
      /// <see cref="GatewayPropertyDescriptor"/> for the <see cref="AdaptedPropertyDescriptor"/> of associated <see cref="Gateway"/>.
      /// </summary>
      public GatewayPropertyDescriptor Gateway {
        get {
          return base.Get<GatewayPropertyDescriptor>("Gateway");
        }
      }

      internal static BadgeGatewayPropertyDescriptor
        Instance = new BadgeGatewayPropertyDescriptor(typeof(BadgeGateway));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="BadgeMode"/>.
    /// </summary>
    public class BadgeModePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a BadgeModePropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public BadgeModePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected BadgeModePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor BadgeModeID {
        get {
          return base.Get("BadgeModeID");
        }
      }
      
      public AdaptedPropertyDescriptor Description_ {
        get {
          return base.Get("Description");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedOn {
        get {
          return base.Get("ModifiedOn");
        }
      }

      internal static BadgeModePropertyDescriptor
        Instance = new BadgeModePropertyDescriptor(typeof(BadgeMode));
    }

    /// <summary>
    /// Strongly typed <see cref="AdaptedPropertyDescriptor"/> for <see cref="BadgeType"/>.
    /// </summary>
    public class BadgeTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Constructs a BadgeTypePropertyDescriptor.
      /// </summary>
      /// <param name="pParentDescriptor">
      /// The <see cref="AdaptedPropertyDescriptor"/> from which the receiver will be constructed.
      /// </param>
      /// <param name="pPropertyPath">
      /// Property Path from which receiver's <see cref="AdaptedPropertyDescriptor.PropertyPath"/> will be derived.
      /// This path may be a simple property name (e.g. 'FirstName') or fully qualified (e.g. 'Person.Name.First').
      /// </param>
      /// <remarks>
      /// This ctor will be particularly useful when you're interested in
      /// Properties of Related Entities through this entity, such as:
      /// <para>
      /// <c>Person entity = ...;</c>
      /// <c>PropertyDescriptor emailDescriptor = new EmailPropertyDescriptor(entity, "Contact.Email");</c>
      /// </para>
      /// </remarks>
      /// <seealso cref="AdaptedPropertyDescriptor.PropertyPath"/>
      public BadgeTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
          base(pParentDescriptor, pPropertyPath) {
      }
      
      protected BadgeTypePropertyDescriptor(Type pComponentType) : 
          base(pComponentType) {
      }
      
      public AdaptedPropertyDescriptor BadgeTypeID {
        get {
          return base.Get("BadgeTypeID");
        }
      }
      
      public AdaptedPropertyDescriptor BadgeTypeName {
        get {
          return base.Get("BadgeTypeName");
        }
      }
      
      public AdaptedPropertyDescriptor RowVersion {
        get {
          return base.Get("RowVersion");
        }
      }
      
      public AdaptedPropertyDescriptor ModifiedOn {
        get {
          return base.Get("ModifiedOn");
        }
      }
      
      public AdaptedPropertyDescriptor
        Badges {
        get {
          return base.Get("Badges");
        }
      }

      internal static BadgeTypePropertyDescriptor
        Instance = new BadgeTypePropertyDescriptor(typeof(BadgeType));
    }
  }
}
