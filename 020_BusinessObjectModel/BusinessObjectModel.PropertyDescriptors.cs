#pragma warning disable 1591

using System;
using System.Linq.Expressions;
using System.ComponentModel;

using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel 
{
  public static partial class EntityPropertyDescriptors 
  {


    public partial class JobTaskStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {

      /// <summary>Returns a <see cref="JobHeaderPropertyDescriptor"/> for the related property JobHeader.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobHeaderPropertyDescriptor JobHeader 
      {
        // Get<T> is given the related descriptor class as T, so the result exposes JobHeader's own
        // typed members for further chaining. The string must equal the entity's property name
        // exactly, because the compiler never checks it against the entity.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobHeaderPropertyDescriptor>("JobHeader"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskPropertyDescriptor"/> for the related property JobTask.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskPropertyDescriptor JobTask 
      {
        // Same typed pattern as JobHeader, so a path can run on from JobTaskStatus into JobTask's
        // own members.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskPropertyDescriptor>("JobTask"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusAgentInventoryPropertyDescriptor"/> for the related property JobTaskStatusAgentInventory.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusAgentInventoryPropertyDescriptor JobTaskStatusAgentInventory 
      {
        // Singular link properties such as this one are typed, so a caller can go from
        // JobTaskStatus through the link entity to the far side without any string paths.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusAgentInventoryPropertyDescriptor>("JobTaskStatusAgentInventory"); }
      }
          
      /// <summary>Returns the descriptor for the related property JobTaskStatusDeclarations.</summary>
      public AdaptedPropertyDescriptor JobTaskStatusDeclarations 
      {
        // JobTaskStatusDeclarations and the other plural properties in this class use the untyped
        // Get. They yield a plain AdaptedPropertyDescriptor with no typed members to chain into,
        // even though link descriptor classes such as JobTaskStatusDeclarationPropertyDescriptor
        // are declared further down.
        get { return base.Get("JobTaskStatusDeclarations"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusDepHeaderPropertyDescriptor"/> for the related property JobTaskStatusDepHeader.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusDepHeaderPropertyDescriptor JobTaskStatusDepHeader 
      {
        // Typed like the other singular links. JobTaskStatus to JobTaskStatusDepHeader to
        // DepHeader can be expressed entirely through properties.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusDepHeaderPropertyDescriptor>("JobTaskStatusDepHeader"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusShipmentPropertyDescriptor"/> for the related property JobTaskStatusShipment.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusShipmentPropertyDescriptor JobTaskStatusShipment 
      {
        // Resolves to JobTaskStatusShipmentPropertyDescriptor, whose Shipment getter continues the
        // path to the shipment entity.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusShipmentPropertyDescriptor>("JobTaskStatusShipment"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusStockHeaderPropertyDescriptor"/> for the related property JobTaskStatusStockHeader.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusStockHeaderPropertyDescriptor JobTaskStatusStockHeader 
      {
        // Resolves to JobTaskStatusStockHeaderPropertyDescriptor, which carries both the
        // StockHeaderID key and the typed StockHeader navigation.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusStockHeaderPropertyDescriptor>("JobTaskStatusStockHeader"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusCollectionNotePropertyDescriptor"/> for the related property JobTaskStatusCollectionNote.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusCollectionNotePropertyDescriptor JobTaskStatusCollectionNote 
      {
        // Typed with its own descriptor class. No such class is declared among the link
        // descriptors that follow, so its members come from elsewhere in this partial model.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusCollectionNotePropertyDescriptor>("JobTaskStatusCollectionNote"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusDeliveryNotePropertyDescriptor"/> for the related property JobTaskStatusDeliveryNote.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusDeliveryNotePropertyDescriptor JobTaskStatusDeliveryNote 
      {
        // Returns the JobTaskStatusDeliveryNote link descriptor, so JobTaskStatus to
        // JobTaskStatusDeliveryNote to DeliveryNote is typed at every step.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusDeliveryNotePropertyDescriptor>("JobTaskStatusDeliveryNote"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusJobCostingPropertyDescriptor"/> for the related property JobTaskStatusJobCosting.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusJobCostingPropertyDescriptor JobTaskStatusJobCosting 
      {
        // Links through JobTaskStatusJobCostingPropertyDescriptor, whose far side is
        // JobCostingHeader rather than an entity named JobCosting.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusJobCostingPropertyDescriptor>("JobTaskStatusJobCosting"); }
      }
          
      /// <summary>Returns the descriptor for the related property JobTaskStatusCdsDeclarations.</summary>
      public AdaptedPropertyDescriptor JobTaskStatusCdsDeclarations 
      {
        // Untyped like JobTaskStatusDeclarations. Any member below this point must be reached by a
        // string path rather than through a typed getter.
        get { return base.Get("JobTaskStatusCdsDeclarations"); }
      }
          
      /// <summary>Returns the descriptor for the related property JobTaskStatusCdsOfflineImports.</summary>
      public AdaptedPropertyDescriptor JobTaskStatusCdsOfflineImports 
      {
        // Untyped, and it is read separately from the Cds exports property below. The two strings
        // differ only in Imports versus Exports, so a mistyped literal would silently point at the
        // other one.
        get { return base.Get("JobTaskStatusCdsOfflineImports"); }
      }
          
      /// <summary>Returns the descriptor for the related property JobTaskStatusCdsOfflineExports.</summary>
      public AdaptedPropertyDescriptor JobTaskStatusCdsOfflineExports 
      {
        get { return base.Get("JobTaskStatusCdsOfflineExports"); }
      }
          
      /// <summary>Returns the descriptor for the related property JobTaskStatusIcsDeclarations.</summary>
      public AdaptedPropertyDescriptor JobTaskStatusIcsDeclarations 
      {
        // Untyped even though JobTaskStatusIcsDeclarationPropertyDescriptor exists below. A caller
        // wanting its typed members has to start from that class's own Instance instead.
        get { return base.Get("JobTaskStatusIcsDeclarations"); }
      }
          
      /// <summary>Returns the descriptor for the related property JobTaskStatusSafetyAndSecurityDeclarations.</summary>
      public AdaptedPropertyDescriptor JobTaskStatusSafetyAndSecurityDeclarations 
      {
        // Untyped. The typed JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor is
        // reachable only through its own static Instance, not from here.
        get { return base.Get("JobTaskStatusSafetyAndSecurityDeclarations"); }
      }
          
          
      /// <summary>
      /// Root descriptor for the JobTaskStatus entity, built once when the class is initialised,
      /// from the entity type. The new modifier marks that this hides a same-named Instance member
      /// higher in the base chain, giving this class its own typed static.
      /// </summary>
      internal new static JobTaskStatusPropertyDescriptor Instance = new JobTaskStatusPropertyDescriptor(typeof(JobTaskStatus));
    }


    /// <summary>
    /// Describes the row that pairs one JobTaskStatus with one Declaration. Its own ID, the two
    /// foreign-key scalars and IsDeleted are untyped, while Declaration and JobTaskStatus navigate
    /// to either side with typed descriptors.
    /// </summary>
    public class JobTaskStatusDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      /// <summary>
      /// Places this descriptor beneath pParentDescriptor at pPropertyPath by handing both straight
      /// to the base constructor. The class adds no state of its own.
      /// </summary>
      public JobTaskStatusDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      /// <summary>
      /// Builds a root descriptor keyed by the entity type. Being protected, it is reached from
      /// outside the class hierarchy only through the static Instance field.
      /// </summary>
      protected JobTaskStatusDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      /// <summary>
      /// Scalar members use the untyped Get and return AdaptedPropertyDescriptor. The string
      /// literal is the only tie to the entity property, so renaming that property without updating
      /// the literal goes unnoticed at compile time.
      /// </summary>
      public AdaptedPropertyDescriptor JobTaskStatusDeclarationID 
      {
        get { return base.Get("JobTaskStatusDeclarationID"); }
      }

      /// <summary>
      /// Foreign key to the owning JobTaskStatus. It appears in every link class in this group,
      /// always under the same string.
      /// </summary>
      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      public AdaptedPropertyDescriptor DeclarationID 
      {
        get { return base.Get("DeclarationID"); }
      }

      /// <summary>
      /// Among the link descriptors in this group, only this one exposes IsDeleted.
      /// </summary>
      public AdaptedPropertyDescriptor IsDeleted 
      {
        get { return base.Get("IsDeleted"); }
      }
          
      /// <summary>Returns a <see cref="DeclarationPropertyDescriptor"/> for the related property Declaration.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.DeclarationPropertyDescriptor Declaration 
      {
        // Typed navigation to the declaration side, returning DeclarationPropertyDescriptor for
        // further chaining.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.DeclarationPropertyDescriptor>("Declaration"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        // Navigating back up returns the full JobTaskStatusPropertyDescriptor. A path such as
        // JobTaskStatusDeclaration to JobTaskStatus to JobTask therefore stays typed throughout,
        // although the reverse trip from JobTaskStatus to its declarations does not.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
          
      /// <summary>
      /// Root descriptor for JobTaskStatusDeclaration, created through the protected Type
      /// constructor. It hides the inherited Instance in the same way as the JobTaskStatus root.
      /// </summary>
      internal new static JobTaskStatusDeclarationPropertyDescriptor Instance = new JobTaskStatusDeclarationPropertyDescriptor(typeof(JobTaskStatusDeclaration));
    }


    /// <summary>
    /// Same shape as the declaration link, pairing JobTaskStatusID with DeliveryNoteID and
    /// navigating to DeliveryNote and JobTaskStatus. It has no IsDeleted member.
    /// </summary>
    public class JobTaskStatusDeliveryNotePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      /// <summary>
      /// Nested form: pParentDescriptor and pPropertyPath go unchanged to the base, as in every
      /// link descriptor here.
      /// </summary>
      public JobTaskStatusDeliveryNotePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTaskStatusDeliveryNotePropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      /// <summary>
      /// Primary key of the link row itself, distinct from the two foreign keys that follow.
      /// </summary>
      public AdaptedPropertyDescriptor JobTaskStatusDeliveryNoteID 
      {
        get { return base.Get("JobTaskStatusDeliveryNoteID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      /// <summary>
      /// Scalar key whose typed counterpart is the DeliveryNote getter below. Use this one to
      /// address the raw ID value and that one to walk into the note's members.
      /// </summary>
      public AdaptedPropertyDescriptor DeliveryNoteID 
      {
        get { return base.Get("DeliveryNoteID"); }
      }
          
          
          
      /// <summary>Returns a <see cref="DeliveryNotePropertyDescriptor"/> for the related property DeliveryNote.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.DeliveryNotePropertyDescriptor DeliveryNote 
      {
        // Typed lookup of the DeliveryNote entity, returning its descriptor class.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.DeliveryNotePropertyDescriptor>("DeliveryNote"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
          
      /// <summary>
      /// Static root for JobTaskStatusDeliveryNote, built from the entity type.
      /// </summary>
      internal new static JobTaskStatusDeliveryNotePropertyDescriptor Instance = new JobTaskStatusDeliveryNotePropertyDescriptor(typeof(JobTaskStatusDeliveryNote));
    }


    /// <summary>
    /// Link descriptor pairing a JobTaskStatus with a DepHeader by JobTaskStatusID and DepHeaderID,
    /// with typed navigation to both ends.
    /// </summary>
    public class JobTaskStatusDepHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public JobTaskStatusDepHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTaskStatusDepHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor JobTaskStatusDepHeaderID 
      {
        get { return base.Get("JobTaskStatusDepHeaderID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      /// <summary>
      /// Raw key of the DepHeader side. The DepHeader getter below resolves the same relation as a
      /// typed descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor DepHeaderID 
      {
        get { return base.Get("DepHeaderID"); }
      }
          
      /// <summary>Returns a <see cref="DepHeaderPropertyDescriptor"/> for the related property DepHeader.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.DepHeaderPropertyDescriptor DepHeader 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.DepHeaderPropertyDescriptor>("DepHeader"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        // Back-reference to the owning status, typed so a path can continue into JobTaskStatus
        // members.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
          
      /// <summary>
      /// Static root for JobTaskStatusDepHeader.
      /// </summary>
      internal new static JobTaskStatusDepHeaderPropertyDescriptor Instance = new JobTaskStatusDepHeaderPropertyDescriptor(typeof(JobTaskStatusDepHeader));
    }


    /// <summary>
    /// Link descriptor between a JobTaskStatus and an IcsDeclaration. It is only reachable in typed
    /// form through its Instance field, since JobTaskStatus exposes the plural Ics property
    /// untyped.
    /// </summary>
    public class JobTaskStatusIcsDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public JobTaskStatusIcsDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTaskStatusIcsDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor JobTaskStatusIcsDeclarationID 
      {
        get { return base.Get("JobTaskStatusIcsDeclarationID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      /// <summary>
      /// Raw key of the Ics declaration side, matched by the typed IcsDeclaration getter below.
      /// </summary>
      public AdaptedPropertyDescriptor IcsDeclarationID 
      {
        get { return base.Get("IcsDeclarationID"); }
      }
          
          
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
      /// <summary>Returns a <see cref="IcsDeclarationPropertyDescriptor"/> for the related property IcsDeclaration.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.IcsDeclarationPropertyDescriptor IcsDeclaration 
      {
        // Typed navigation into IcsDeclarationPropertyDescriptor.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.IcsDeclarationPropertyDescriptor>("IcsDeclaration"); }
      }
          
          
      /// <summary>
      /// Static root for JobTaskStatusIcsDeclaration.
      /// </summary>
      internal new static JobTaskStatusIcsDeclarationPropertyDescriptor Instance = new JobTaskStatusIcsDeclarationPropertyDescriptor(typeof(JobTaskStatusIcsDeclaration));
    }


    /// <summary>
    /// Link descriptor between a JobTaskStatus and a job costing. Its far-side key is
    /// JobCostingHeaderID and its navigation is JobCostingHeader, even though the class name speaks
    /// of JobCosting.
    /// </summary>
    public class JobTaskStatusJobCostingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public JobTaskStatusJobCostingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTaskStatusJobCostingPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor JobTaskStatusJobCostingID 
      {
        get { return base.Get("JobTaskStatusJobCostingID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      /// <summary>
      /// The string is JobCostingHeaderID, not a JobCostingID. It has to match the entity's actual
      /// property name.
      /// </summary>
      public AdaptedPropertyDescriptor JobCostingHeaderID 
      {
        get { return base.Get("JobCostingHeaderID"); }
      }
          
          
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
      /// <summary>Returns a <see cref="JobCostingHeaderPropertyDescriptor"/> for the related property JobCostingHeader.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobCostingHeaderPropertyDescriptor JobCostingHeader 
      {
        // Typed navigation into JobCostingHeaderPropertyDescriptor.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobCostingHeaderPropertyDescriptor>("JobCostingHeader"); }
      }
          
          
      /// <summary>
      /// Static root for JobTaskStatusJobCosting.
      /// </summary>
      internal new static JobTaskStatusJobCostingPropertyDescriptor Instance = new JobTaskStatusJobCostingPropertyDescriptor(typeof(JobTaskStatusJobCosting));
    }


    /// <summary>
    /// Link descriptor between a JobTaskStatus and a SafetyAndSecurityDeclaration, with both keys
    /// as scalars and typed navigation to both sides.
    /// </summary>
    public class JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor JobTaskStatusSafetyAndSecurityDeclarationID 
      {
        get { return base.Get("JobTaskStatusSafetyAndSecurityDeclarationID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      /// <summary>
      /// Raw key of the safety and security declaration, paired with the typed getter below.
      /// </summary>
      public AdaptedPropertyDescriptor SafetyAndSecurityDeclarationID 
      {
        get { return base.Get("SafetyAndSecurityDeclarationID"); }
      }
          
      /// <summary>Returns a <see cref="SafetyAndSecurityDeclarationPropertyDescriptor"/> for the related property SafetyAndSecurityDeclaration.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.SafetyAndSecurityDeclarationPropertyDescriptor SafetyAndSecurityDeclaration 
      {
        // Typed navigation into SafetyAndSecurityDeclarationPropertyDescriptor.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.SafetyAndSecurityDeclarationPropertyDescriptor>("SafetyAndSecurityDeclaration"); }
      }
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
          
      /// <summary>
      /// Static root for JobTaskStatusSafetyAndSecurityDeclaration.
      /// </summary>
      internal new static JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor Instance = new JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor(typeof(JobTaskStatusSafetyAndSecurityDeclaration));
    }


    /// <summary>
    /// Link descriptor between a JobTaskStatus and a Shipment. JobTaskStatus reaches it through its
    /// singular JobTaskStatusShipment getter.
    /// </summary>
    public class JobTaskStatusShipmentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public JobTaskStatusShipmentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTaskStatusShipmentPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor JobTaskStatusShipmentID 
      {
        get { return base.Get("JobTaskStatusShipmentID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      /// <summary>
      /// Raw key of the shipment side. The Shipment getter below gives the typed form of the same
      /// relation.
      /// </summary>
      public AdaptedPropertyDescriptor ShipmentID 
      {
        get { return base.Get("ShipmentID"); }
      }
          
          
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
      /// <summary>Returns a <see cref="ShipmentPropertyDescriptor"/> for the related property Shipment.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.ShipmentPropertyDescriptor Shipment 
      {
        // Typed navigation into ShipmentPropertyDescriptor.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.ShipmentPropertyDescriptor>("Shipment"); }
      }
          
          
      /// <summary>
      /// Static root for JobTaskStatusShipment.
      /// </summary>
      internal new static JobTaskStatusShipmentPropertyDescriptor Instance = new JobTaskStatusShipmentPropertyDescriptor(typeof(JobTaskStatusShipment));
    }


    /// <summary>
    /// Link descriptor between a JobTaskStatus and a StockHeader, shaped like the other link
    /// classes: an ID, two keys and two typed navigations.
    /// </summary>
    public class JobTaskStatusStockHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public JobTaskStatusStockHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTaskStatusStockHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor JobTaskStatusStockHeaderID 
      {
        get { return base.Get("JobTaskStatusStockHeaderID"); }
      }

      public AdaptedPropertyDescriptor JobTaskStatusID 
      {
        get { return base.Get("JobTaskStatusID"); }
      }

      /// <summary>
      /// Raw key of the stock header side, with the typed StockHeader getter below.
      /// </summary>
      public AdaptedPropertyDescriptor StockHeaderID 
      {
        get { return base.Get("StockHeaderID"); }
      }
          
          
          
      /// <summary>Returns a <see cref="JobTaskStatusPropertyDescriptor"/> for the related property JobTaskStatus.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
      }
          
      /// <summary>Returns a <see cref="StockHeaderPropertyDescriptor"/> for the related property StockHeader.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.StockHeaderPropertyDescriptor StockHeader 
      {
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.StockHeaderPropertyDescriptor>("StockHeader"); }
      }
          
          
      /// <summary>
      /// Static root for JobTaskStatusStockHeader.
      /// </summary>
      internal new static JobTaskStatusStockHeaderPropertyDescriptor Instance = new JobTaskStatusStockHeaderPropertyDescriptor(typeof(JobTaskStatusStockHeader));
    }


    /// <summary>
    /// Descriptor for job types: scalar members for the ID, description, builder key, reference
    /// code and import/export flags, plus one typed navigation to ListJobHeaderViewObject.
    /// </summary>
    public class JobTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public JobTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected JobTypePropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor JobTypeID 
      {
        get { return base.Get("JobTypeID"); }
      }

      /// <summary>
      /// The C# member carries a trailing underscore while the looked-up string is plain
      /// Description. Callers write Description_, and only the string has to match the entity
      /// property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ 
      {
        get { return base.Get("Description"); }
      }

      public AdaptedPropertyDescriptor BuilderKey 
      {
        get { return base.Get("BuilderKey"); }
      }

      public AdaptedPropertyDescriptor JobReferenceCode 
      {
        get { return base.Get("JobReferenceCode"); }
      }

      /// <summary>
      /// IsImport and IsExport are fetched as two separate scalar descriptors. Nothing here ties
      /// one to the other.
      /// </summary>
      public AdaptedPropertyDescriptor IsImport 
      {
        get { return base.Get("IsImport"); }
      }

      public AdaptedPropertyDescriptor IsExport 
      {
        get { return base.Get("IsExport"); }
      }
          
          
      /// <summary>Returns a <see cref="ListJobHeaderViewObjectPropertyDescriptor"/> for the related property ListJobHeaderViewObject.</summary>
      public BusinessObjectModel.EntityPropertyDescriptors.ListJobHeaderViewObjectPropertyDescriptor ListJobHeaderViewObject 
      {
        // Typed navigation from the job type into the job header list-view descriptor, so callers
        // can chain into that view's members.
        get { return base.Get<BusinessObjectModel.EntityPropertyDescriptors.ListJobHeaderViewObjectPropertyDescriptor>("ListJobHeaderViewObject"); }
      }
          
          
      /// <summary>
      /// Static root for JobType.
      /// </summary>
      internal new static JobTypePropertyDescriptor Instance = new JobTypePropertyDescriptor(typeof(JobType));
    }


    /// <summary>
    /// Descriptor for the flat account list view. Every member is a scalar read with the untyped
    /// Get, including contact and main-address columns, so no path leaves this view through a typed
    /// getter.
    /// </summary>
    public class ListAccountViewPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {
      public ListAccountViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected ListAccountViewPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      public AdaptedPropertyDescriptor AccountID 
      {
        get { return base.Get("AccountID"); }
      }

      public AdaptedPropertyDescriptor ShortCode 
      {
        get { return base.Get("ShortCode"); }
      }

      /// <summary>
      /// Same underscore convention as Description_ in JobType: the member is Name_ but the entity
      /// property looked up is Name.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ 
      {
        get { return base.Get("Name"); }
      }

      public AdaptedPropertyDescriptor AccountNumber 
      {
        get { return base.Get("AccountNumber"); }
      }

      public AdaptedPropertyDescriptor IsActive 
      {
        get { return base.Get("IsActive"); }
      }

      /// <summary>
      /// The four audit columns CreatedBy, CreatedOn, ModifiedBy and ModifiedOn are plain scalar
      /// descriptors here, one lookup each.
      /// </summary>
      public AdaptedPropertyDescriptor CreatedBy 
      {
        get { return base.Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor CreatedOn 
      {
        get { return base.Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy 
      {
        get { return base.Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn 
      {
        get { return base.Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor Eori 
      {
        get { return base.Get("Eori"); }
      }

      public AdaptedPropertyDescriptor Fax 
      {
        get { return base.Get("Fax"); }
      }

      public AdaptedPropertyDescriptor MainPhone 
      {
        get { return base.Get("MainPhone"); }
      }

      public AdaptedPropertyDescriptor Website 
      {
        get { return base.Get("Website"); }
      }

      public AdaptedPropertyDescriptor IsCustomer 
      {
        get { return base.Get("IsCustomer"); }
      }

      public AdaptedPropertyDescriptor IsSupplier 
      {
        get { return base.Get("IsSupplier"); }
      }

      public AdaptedPropertyDescriptor IsProspect 
      {
        get { return base.Get("IsProspect"); }
      }

      public AdaptedPropertyDescriptor IsSingleUse 
      {
        get { return base.Get("IsSingleUse"); }
      }

      /// <summary>
      /// CountryID is a raw key only. The view has no typed Country navigation, and
      /// MainAddressCountryName below is a separate text column.
      /// </summary>
      public AdaptedPropertyDescriptor CountryID 
      {
        get { return base.Get("CountryID"); }
      }

      public AdaptedPropertyDescriptor IsDeleted 
      {
        get { return base.Get("IsDeleted"); }
      }

      /// <summary>
      /// The contact columns belong to the view itself, so they are addressed directly rather than
      /// through a related contact descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor ContactTitle 
      {
        get { return base.Get("ContactTitle"); }
      }

      public AdaptedPropertyDescriptor ContactFirstName 
      {
        get { return base.Get("ContactFirstName"); }
      }

      public AdaptedPropertyDescriptor ContactLastName 
      {
        get { return base.Get("ContactLastName"); }
      }

      public AdaptedPropertyDescriptor ContactEmail 
      {
        get { return base.Get("ContactEmail"); }
      }

      public AdaptedPropertyDescriptor ContactPosition 
      {
        get { return base.Get("ContactPosition"); }
      }

      public AdaptedPropertyDescriptor ContactTelephone 
      {
        get { return base.Get("ContactTelephone"); }
      }

      /// <summary>
      /// Main address columns are flattened into the view as separate scalars, Street1 to Street3
      /// through to CountryName.
      /// </summary>
      public AdaptedPropertyDescriptor MainAddressStreet1 
      {
        get { return base.Get("MainAddressStreet1"); }
      }

      public AdaptedPropertyDescriptor MainAddressStreet2 
      {
        get { return base.Get("MainAddressStreet2"); }
      }

      public AdaptedPropertyDescriptor MainAddressStreet3 
      {
        get { return base.Get("MainAddressStreet3"); }
      }

      public AdaptedPropertyDescriptor MainAddressCity 
      {
        get { return base.Get("MainAddressCity"); }
      }

      public AdaptedPropertyDescriptor MainAddressState 
      {
        get { return base.Get("MainAddressState"); }
      }

      public AdaptedPropertyDescriptor MainAddressPostCode 
      {
        get { return base.Get("MainAddressPostCode"); }
      }

      public AdaptedPropertyDescriptor MainAddressCountryName 
      {
        get { return base.Get("MainAddressCountryName"); }
      }

      /// <summary>
      /// AccountTypes is read with the untyped Get like every other member of this view, so it
      /// returns a plain AdaptedPropertyDescriptor whatever its shape on the entity.
      /// </summary>
      public AdaptedPropertyDescriptor AccountTypes 
      {
        get { return base.Get("AccountTypes"); }
      }
          
          
          
      /// <summary>
      /// Static root for ListAccountView, built from the entity type.
      /// </summary>
      internal new static ListAccountViewPropertyDescriptor Instance = new ListAccountViewPropertyDescriptor(typeof(ListAccountView));
    }


    public partial class ListAgentInventoryViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
    {

      /// <summary>Returns the descriptor for the related property Self.</summary>
      public AdaptedPropertyDescriptor Self 
      {
        // The name is taken from a lambda over ListAgentInventoryViewObject instead of a literal.
        // The lookup therefore refers to the Self member at compile time and follows a rename of
        // it, unlike the string-based getters in this file.
        get { return base.Get(CYRETIX.Common.Utilities.GetMemberName<ListAgentInventoryViewObject>(x => x.Self)); }
      }
          

      /// <summary>
      /// Nested form for the agent inventory view, passing parent and path unchanged to the base.
      /// </summary>
      public ListAgentInventoryViewObjectPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
      {
      }

      /// <summary>
      /// Root form keyed by the view's Type, protected like the other Type constructors here.
      /// </summary>
      protected ListAgentInventoryViewObjectPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {
      }




      /// <summary>
      /// The remaining members of this view are all scalars read by literal name, covering keys,
      /// waybill parts, flight data, piece counts, statuses and timestamps.
      /// </summary>
      public AdaptedPropertyDescriptor AgentInventoryID 
      {
        get { return base.Get("AgentInventoryID"); }
      }

      public AdaptedPropertyDescriptor ErtsInventoryID 
      {
        get { return base.Get("ErtsInventoryID"); }
      }

      public AdaptedPropertyDescriptor NominatedAgentID 
      {
        get { return base.Get("NominatedAgentID"); }
      }

      public AdaptedPropertyDescriptor AirWaybillPrefix 
      {
        get { return base.Get("AirWaybillPrefix"); }
      }

      /// <summary>
      /// The waybill is addressed as separate prefix, master, house and split-reference columns,
      /// each with its own descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor AirWaybillMaster 
      {
        get { return base.Get("AirWaybillMaster"); }
      }

      public AdaptedPropertyDescriptor AirWaybillHouse 
      {
        get { return base.Get("AirWaybillHouse"); }
      }

      public AdaptedPropertyDescriptor AirWaybillSplitReference 
      {
        get { return base.Get("AirWaybillSplitReference"); }
      }

      /// <summary>
      /// OriginLocationID, DestinationLocationID and ShedID are raw keys only. This view exposes no
      /// typed navigation for them.
      /// </summary>
      public AdaptedPropertyDescriptor OriginLocationID 
      {
        get { return base.Get("OriginLocationID"); }
      }

      public AdaptedPropertyDescriptor DestinationLocationID 
      {
        get { return base.Get("DestinationLocationID"); }
      }

      public AdaptedPropertyDescriptor ShedID 
      {
        get { return base.Get("ShedID"); }
      }

      public AdaptedPropertyDescriptor IsMaster 
      {
        get { return base.Get("IsMaster"); }
      }

      public AdaptedPropertyDescriptor FlightNumber 
      {
        get { return base.Get("FlightNumber"); }
      }

      public AdaptedPropertyDescriptor FlightDate 
      {
        get { return base.Get("FlightDate"); }
      }

      public AdaptedPropertyDescriptor PiecesExpected 
      {
        get { return base.Get("PiecesExpected"); }
      }

      /// <summary>
      /// PiecesReceived and the next member PiecesRecieved are looked up under two different
      /// strings. Each resolves only if the view carries a property with exactly that spelling.
      /// </summary>
      public AdaptedPropertyDescriptor PiecesReceived 
      {
        get { return base.Get("PiecesReceived"); }
      }

      public AdaptedPropertyDescriptor PiecesRecieved 
      {
        get { return base.Get("PiecesRecieved"); }
      }

      public AdaptedPropertyDescriptor GrossWeight 
      {
        get { return base.Get("GrossWeight"); }
      }

      public AdaptedPropertyDescriptor GoodsDescription 
      {
        get { return base.Get("GoodsDescription"); }
      }

      /// <summary>
      /// Status1Set and Status2Set are independent scalar descriptors. Their names are used as they
      /// stand.
      /// </summary>
      public AdaptedPropertyDescriptor Status1Set 
      {
        get { return base.Get("Status1Set"); }
      }

      public AdaptedPropertyDescriptor Status2Set 
      {
        get { return base.Get("Status2Set"); }
      }

      public AdaptedPropertyDescriptor CcsCreationTime 
      {
        get { return base.Get("CcsCreationTime"); }
      }

      public AdaptedPropertyDescriptor CustomsSummaryText 
      {
        get { return base.Get("CustomsSummaryText"); }
      }

      public AdaptedPropertyDescriptor CustomsSummaryTime 
      {
        get { return base.Get("CustomsSummaryTime"); }
      }

      public AdaptedPropertyDescriptor AgentReference 
      {
        get { return base.Get("AgentReference"); }
      }

      public AdaptedPropertyDescriptor StatusTime 
      {
        get { return base.Get("StatusTime"); }
      }

      public AdaptedPropertyDescriptor IsPreArrival 
      {
        get { return base.Get("IsPreArrival"); }
      }

      public AdaptedPropertyDescriptor IsAgentPrearrival 
      {
        get { return base.Get("IsAgentPrearrival"); }
      }

      public AdaptedPropertyDescriptor CreatedOn 
      {
        get { return base.Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn 
      {
        get { return base.Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor IsDeleted 
      {
        get { return base.Get("IsDeleted"); }
      }

      public AdaptedPropertyDescriptor CustomsStatusID 
      {
        get { return base.Get("CustomsStatusID"); }
      }

      public AdaptedPropertyDescriptor InventoryStatusID 
      {
        get { return base.Get("InventoryStatusID"); }
      }

      public AdaptedPropertyDescriptor SdcCodeID 
      {
        get { return base.Get("SdcCodeID"); }
      }

      public AdaptedPropertyDescriptor CarrierID 
      {
        get { return base.Get("CarrierID"); }
      }

      public AdaptedPropertyDescriptor Finalised 
      {
        get { return base.Get("Finalised"); }
      }

      public AdaptedPropertyDescriptor ParentAirWaybillId 
      {
        // This key is spelled Id rather than ID, unlike the other keys here, and the string is
        // passed exactly as written.
        get { return base.Get("ParentAirWaybillId"); }
      }
    
    }
  }
}

#pragma warning restore 1591
