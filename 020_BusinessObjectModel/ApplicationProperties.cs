/*
 * Gives typed, named access to property descriptors for job entities: job headers, their
 * references and declarations, tasks, task statuses, and the link rows that tie a task status to
 * agent inventory, declarations and collection notes. Each nested class wraps one entity type and
 * turns each property into a getter that passes a name to the base class's Get or Get<T>. Plain
 * Get returns an AdaptedPropertyDescriptor for a column or collection. Get<T> returns the related
 * entity's own descriptor class, so a caller can walk a path from one entity into the next. A
 * static Instance per class is the root for that entity, and the public constructor takes a parent
 * descriptor and a property path for descriptors that sit below another one.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Common.Resources;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors {

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobAgentInventory
        /// </summary>
        public partial class JobAgentInventoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            /// <summary>
            /// Typed link, so a caller can continue into the members of
            /// AgentInventoryPropertyDescriptor, for example
            /// JobAgentInventoryPropertyDescriptor.Instance.AgentInventory followed by one of that
            /// class's members. The string passed to Get is the only tie to the entity member, so
            /// it has to match the member's name.
            /// </summary>
            public AgentInventoryPropertyDescriptor AgentInventory {
                get { return Get<AgentInventoryPropertyDescriptor>("AgentInventory"); }
            }
            /// <summary>
            /// Links back to the header. JobHeaderPropertyDescriptor also links forward to
            /// JobAgentInventory, so paths can loop header, agent inventory, header. Each step is a
            /// fresh Get call, so the path only goes as deep as the caller walks it.
            /// </summary>
            public JobHeaderPropertyDescriptor JobHeader {
                get { return Get<JobHeaderPropertyDescriptor>("JobHeader"); }
            }
            /// <summary>
            /// Root descriptor for JobAgentInventory, built once when the class is initialised,
            /// from typeof(JobAgentInventory). The new modifier hides the Instance inherited from
            /// the base class, so JobAgentInventoryPropertyDescriptor.Instance gives this typed
            /// object rather than the base one. It is internal, so only code in the same assembly
            /// can start paths from it.
            /// </summary>
            internal new static JobAgentInventoryPropertyDescriptor Instance = new JobAgentInventoryPropertyDescriptor(typeof(JobAgentInventory));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobCostingHeader
        /// </summary>
        public class JobCostingHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            /// <summary>
            /// Builds a descriptor that sits below pParentDescriptor at pPropertyPath. Both
            /// arguments go unchanged to the base constructor, and the class adds no state of its
            /// own.
            /// </summary>
            public JobCostingHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            /// <summary>
            /// Builds a root descriptor for a component type. Being protected, only this class and
            /// its subclasses can call it, which is how Instance is created.
            /// </summary>
            protected JobCostingHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// The header's own key, read with plain Get, so it has no typed members of its own.
            /// </summary>
            public AdaptedPropertyDescriptor JobCostingHeaderID {
                get { return Get("JobCostingHeaderID"); }
            }
            /// <summary>
            /// The only typed link on the costing header. It leads into the members of
            /// JobTaskStatusJobCostingPropertyDescriptor.
            /// </summary>
            public JobTaskStatusJobCostingPropertyDescriptor JobTaskStatusJobCosting {
                get { return Get<JobTaskStatusJobCostingPropertyDescriptor>("JobTaskStatusJobCosting"); }
            }
            /// <summary>
            /// Root for JobCostingHeader, created from typeof(JobCostingHeader). It hides the base
            /// Instance in the same way the other descriptor classes do.
            /// </summary>
            internal new static JobCostingHeaderPropertyDescriptor Instance = new JobCostingHeaderPropertyDescriptor(typeof(JobCostingHeader));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobCostingRoleSetting
        /// </summary>
        public class JobCostingRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            /// <summary>
            /// Nested form of the role-setting descriptor. It places the descriptor under a parent
            /// at the given path, with no extra work beyond the base constructor.
            /// </summary>
            public JobCostingRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobCostingRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// JobCostingRoleID and RoleID are scalar columns. The typed JobCostingRole and
            /// NctsRole entries further down are what lead into those entities' members.
            /// </summary>
            public AdaptedPropertyDescriptor JobCostingRoleID {
                get { return Get("JobCostingRoleID"); }
            }
            public AdaptedPropertyDescriptor RoleID {
                get { return Get("RoleID"); }
            }
            /// <summary>
            /// Exposes the row's RowVersion column like any other scalar, under the same name.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            public JobCostingRolePropertyDescriptor JobCostingRole {
                get { return Get<JobCostingRolePropertyDescriptor>("JobCostingRole"); }
            }
            /// <summary>
            /// NctsRolePropertyDescriptor is reached here by the key "NctsRole". The scalar beside
            /// it is named RoleID, so the column and the navigation entry do not share a prefix.
            /// </summary>
            public NctsRolePropertyDescriptor NctsRole {
                get { return Get<NctsRolePropertyDescriptor>("NctsRole"); }
            }
            /// <summary>
            /// Root descriptor for JobCostingRoleSetting, created once from its entity type.
            /// </summary>
            internal new static JobCostingRoleSettingPropertyDescriptor Instance = new JobCostingRoleSettingPropertyDescriptor(typeof(JobCostingRoleSetting));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobDeclaration
        /// </summary>
        public class JobDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// A join row between a header and a declaration: its own key plus the two foreign key
            /// columns JobHeaderID and DeclarationID.
            /// </summary>
            public AdaptedPropertyDescriptor JobDeclarationID {
                get { return Get("JobDeclarationID"); }
            }
            public AdaptedPropertyDescriptor JobHeaderID {
                get { return Get("JobHeaderID"); }
            }
            public AdaptedPropertyDescriptor DeclarationID {
                get { return Get("DeclarationID"); }
            }
            /// <summary>
            /// The deletion flag is a plain scalar descriptor. Any filtering on it is done by
            /// whoever builds the query from this descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted {
                get { return Get("IsDeleted"); }
            }
            /// <summary>
            /// Typed link into DeclarationPropertyDescriptor, paired with the scalar DeclarationID
            /// above. A path ending at the ID stays on this row, while a path through Declaration
            /// reaches the declaration's columns.
            /// </summary>
            public DeclarationPropertyDescriptor Declaration {
                get { return Get<DeclarationPropertyDescriptor>("Declaration"); }
            }
            /// <summary>
            /// Typed link back to the header. JobHeaderPropertyDescriptor exposes the reverse side
            /// only as the plain JobDeclarations collection entry.
            /// </summary>
            public JobHeaderPropertyDescriptor JobHeader {
                get { return Get<JobHeaderPropertyDescriptor>("JobHeader"); }
            }
            /// <summary>
            /// Root for JobDeclaration, created once from typeof(JobDeclaration).
            /// </summary>
            internal new static JobDeclarationPropertyDescriptor Instance = new JobDeclarationPropertyDescriptor(typeof(JobDeclaration));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobHeader
        /// </summary>
        public class JobHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            /// <summary>
            /// Nested form of the header descriptor, used when a header is reached through another
            /// entity's path rather than from Instance.
            /// </summary>
            public JobHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// Key and foreign key columns of the header. Each ID here has a matching typed
            /// navigation entry further down, such as CustomerID with Customer and OriginID with
            /// Origin.
            /// </summary>
            public AdaptedPropertyDescriptor JobHeaderID {
                get { return Get("JobHeaderID"); }
            }
            public AdaptedPropertyDescriptor JobTypeID {
                get { return Get("JobTypeID"); }
            }
            public AdaptedPropertyDescriptor ShipmentID {
                get { return Get("ShipmentID"); }
            }
            public AdaptedPropertyDescriptor CustomerID {
                get { return Get("CustomerID"); }
            }
            public AdaptedPropertyDescriptor ConsignorID {
                get { return Get("ConsignorID"); }
            }
            public AdaptedPropertyDescriptor ConsigneeID {
                get { return Get("ConsigneeID"); }
            }
            public AdaptedPropertyDescriptor OriginID {
                get { return Get("OriginID"); }
            }
            public AdaptedPropertyDescriptor DestinationID {
                get { return Get("DestinationID"); }
            }
            public AdaptedPropertyDescriptor CurrencyID {
                get { return Get("CurrencyID"); }
            }
            public AdaptedPropertyDescriptor TeamID {
                get { return Get("TeamID"); }
            }
            public AdaptedPropertyDescriptor CommunityTransitID {
                get { return Get("CommunityTransitID"); }
            }
            /// <summary>
            /// JobReference here is the header's scalar reference column. The collection of
            /// JobReference rows is the separate JobReferences entry.
            /// </summary>
            public AdaptedPropertyDescriptor JobReference {
                get { return Get("JobReference"); }
            }
            /// <summary>
            /// Quantity and money columns, all exposed as untyped scalars. Their numeric types come
            /// from the entity, not from these descriptors.
            /// </summary>
            public AdaptedPropertyDescriptor Packages {
                get { return Get("Packages"); }
            }
            public AdaptedPropertyDescriptor GrossWeight {
                get { return Get("GrossWeight"); }
            }
            public AdaptedPropertyDescriptor FreightCharges {
                get { return Get("FreightCharges"); }
            }
            public AdaptedPropertyDescriptor TransportCosts {
                get { return Get("TransportCosts"); }
            }
            public AdaptedPropertyDescriptor GoodsDescription {
                get { return Get("GoodsDescription"); }
            }
            public AdaptedPropertyDescriptor UniqueConsignmentReference {
                get { return Get("UniqueConsignmentReference"); }
            }
            public AdaptedPropertyDescriptor CustomsAuthorisationReference {
                get { return Get("CustomsAuthorisationReference"); }
            }
            /// <summary>
            /// State flags of the header, each a separate scalar entry read by name.
            /// </summary>
            public AdaptedPropertyDescriptor IsPendingDisassociation {
                get { return Get("IsPendingDisassociation"); }
            }
            public AdaptedPropertyDescriptor IsPendingDepAmendment {
                get { return Get("IsPendingDepAmendment"); }
            }
            public AdaptedPropertyDescriptor Finalised {
                get { return Get("Finalised"); }
            }
            public AdaptedPropertyDescriptor IsDeleted {
                get { return Get("IsDeleted"); }
            }
            /// <summary>
            /// Audit columns plus RowVersion, repeated with the same names on JobTaskStatus.
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn {
                get { return Get("CreatedOn"); }
            }
            public AdaptedPropertyDescriptor CreatedBy {
                get { return Get("CreatedBy"); }
            }
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            public AdaptedPropertyDescriptor ModifiedBy {
                get { return Get("ModifiedBy"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            public AdaptedPropertyDescriptor ChargeableWeight {
                get { return Get("ChargeableWeight"); }
            }
            /// <summary>
            /// Consignee, Consignor and Customer share AccountPropertyDescriptor. Only the key
            /// passed to Get tells them apart, so a path through Consignee reaches the same columns
            /// as one through Customer, but for a different related account.
            /// </summary>
            public AccountPropertyDescriptor Consignee {
                get { return Get<AccountPropertyDescriptor>("Consignee"); }
            }
            public AccountPropertyDescriptor Consignor {
                get { return Get<AccountPropertyDescriptor>("Consignor"); }
            }
            public CurrencyPropertyDescriptor Currency {
                get { return Get<CurrencyPropertyDescriptor>("Currency"); }
            }
            public AccountPropertyDescriptor Customer {
                get { return Get<AccountPropertyDescriptor>("Customer"); }
            }
            /// <summary>
            /// Destination and Origin both use UnLocationPropertyDescriptor and differ only in
            /// their key.
            /// </summary>
            public UnLocationPropertyDescriptor Destination {
                get { return Get<UnLocationPropertyDescriptor>("Destination"); }
            }
            public UnLocationPropertyDescriptor Origin {
                get { return Get<UnLocationPropertyDescriptor>("Origin"); }
            }
            /// <summary>
            /// A collection exposed as a plain descriptor. Unlike the typed links, it offers no
            /// members of the task status rows inside it.
            /// </summary>
            public AdaptedPropertyDescriptor JobTaskStatuses {
                get { return Get("JobTaskStatuses"); }
            }
            public JobTypePropertyDescriptor JobType {
                get { return Get<JobTypePropertyDescriptor>("JobType"); }
            }
            public TeamPropertyDescriptor Team {
                get { return Get<TeamPropertyDescriptor>("Team"); }
            }
            /// <summary>
            /// The key and property name are CommunityTransitStatus, while the descriptor type and
            /// the scalar key column use CommunityTransit. The string here is what must match the
            /// entity member.
            /// </summary>
            public CommunityTransitPropertyDescriptor CommunityTransitStatus {
                get { return Get<CommunityTransitPropertyDescriptor>("CommunityTransitStatus"); }
            }
            public ShipmentPropertyDescriptor Shipment {
                get { return Get<ShipmentPropertyDescriptor>("Shipment"); }
            }
            /// <summary>
            /// Typed link to the agent-inventory row of this job.
            /// JobAgentInventoryPropertyDescriptor links back through its own JobHeader entry.
            /// </summary>
            public JobAgentInventoryPropertyDescriptor JobAgentInventory {
                get { return Get<JobAgentInventoryPropertyDescriptor>("JobAgentInventory"); }
            }
            /// <summary>
            /// JobDeclarations and JobReferences are collections, exposed as plain descriptors like
            /// JobTaskStatuses.
            /// </summary>
            public AdaptedPropertyDescriptor JobDeclarations {
                get { return Get("JobDeclarations"); }
            }
            public AdaptedPropertyDescriptor JobReferences {
                get { return Get("JobReferences"); }
            }
            /// <summary>
            /// The key is not a literal here. GetMemberName takes a lambda over the JobHeader
            /// entity type and yields the member's name, so the key follows the member at compile
            /// time instead of a hand-typed string. The result is a plain descriptor with no typed
            /// members.
            /// </summary>
            public AdaptedPropertyDescriptor Self {
                get { return Get(JobHeader.GetMemberName(x => x.Self)); }
            }
            /// <summary>
            /// Same lambda-based key as Self. It returns a plain descriptor, whereas
            /// JobAgentInventory above is the typed way into agent inventory data.
            /// </summary>
            public AdaptedPropertyDescriptor AgentInventory {
                get { return Get(JobHeader.GetMemberName(x => x.AgentInventory)); }
            }
            /// <summary>
            /// Master, House and SplitReference also take their keys from members of JobHeader
            /// through GetMemberName, and each returns an untyped descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor Master {
                get { return Get(JobHeader.GetMemberName(x => x.Master)); }
            }
            public AdaptedPropertyDescriptor House {
                get { return Get(JobHeader.GetMemberName(x => x.House)); }
            }
            public AdaptedPropertyDescriptor SplitReference {
                get { return Get(JobHeader.GetMemberName(x => x.SplitReference)); }
            }
            /// <summary>
            /// Root for JobHeader, created once from typeof(JobHeader). Paths such as
            /// Instance.Customer or Instance.JobAgentInventory.AgentInventory start from this
            /// object.
            /// </summary>
            internal new static JobHeaderPropertyDescriptor Instance = new JobHeaderPropertyDescriptor(typeof(JobHeader));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobReference
        /// </summary>
        public class JobReferencePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            /// <summary>
            /// Nested form of the reference descriptor, built from a parent and path, with nothing
            /// beyond the base constructor.
            /// </summary>
            public JobReferencePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobReferencePropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// Own key plus the two foreign keys: the reference type and the owning header.
            /// </summary>
            public AdaptedPropertyDescriptor JobReferenceID {
                get { return Get("JobReferenceID"); }
            }
            public AdaptedPropertyDescriptor JobReferenceTypeID {
                get { return Get("JobReferenceTypeID"); }
            }
            public AdaptedPropertyDescriptor JobHeaderID {
                get { return Get("JobHeaderID"); }
            }
            public AdaptedPropertyDescriptor ReferenceNumber {
                get { return Get("ReferenceNumber"); }
            }
            /// <summary>
            /// Code and ReferenceNumber are separate scalar columns of the reference row.
            /// JobReferenceTypePropertyDescriptor has its own Code entry with the same name.
            /// </summary>
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            /// <summary>
            /// Typed links to the owning header and the reference type, paired with the scalar
            /// JobHeaderID and JobReferenceTypeID above.
            /// </summary>
            public JobHeaderPropertyDescriptor JobHeader {
                get { return Get<JobHeaderPropertyDescriptor>("JobHeader"); }
            }
            public JobReferenceTypePropertyDescriptor JobReferenceType {
                get { return Get<JobReferenceTypePropertyDescriptor>("JobReferenceType"); }
            }
            /// <summary>
            /// Root for JobReference, created once from typeof(JobReference).
            /// </summary>
            internal new static JobReferencePropertyDescriptor Instance = new JobReferencePropertyDescriptor(typeof(JobReference));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobReferenceType
        /// </summary>
        public class JobReferenceTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobReferenceTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobReferenceTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// A lookup row: key, Code, description, a user-defined flag and RowVersion, with no
            /// navigation entries.
            /// </summary>
            public AdaptedPropertyDescriptor JobReferenceTypeID {
                get { return Get("JobReferenceTypeID"); }
            }
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            /// <summary>
            /// Exposed under the name Description_ but looked up with the key "Description".
            /// Callers use the underscore name, while the entity member is still Description.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            public AdaptedPropertyDescriptor IsUserDefined {
                get { return Get("IsUserDefined"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            /// <summary>
            /// Root for JobReferenceType, created once from its entity type.
            /// </summary>
            internal new static JobReferenceTypePropertyDescriptor Instance = new JobReferenceTypePropertyDescriptor(typeof(JobReferenceType));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobTask
        /// </summary>
        public class JobTaskPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobTaskPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobTaskPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// Every entry of the task descriptor is a scalar. It has no typed navigation, so paths
            /// from it end at these columns.
            /// </summary>
            public AdaptedPropertyDescriptor JobTaskID {
                get { return Get("JobTaskID"); }
            }
            public AdaptedPropertyDescriptor TaskName {
                get { return Get("TaskName"); }
            }
            public AdaptedPropertyDescriptor TaskKey {
                get { return Get("TaskKey"); }
            }
            /// <summary>
            /// DefaultDisplayLocation belongs to the task definition. JobTaskStatus has its own
            /// DisplayOrder column.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultDisplayLocation {
                get { return Get("DefaultDisplayLocation"); }
            }
            /// <summary>
            /// Root for JobTask, created once from typeof(JobTask).
            /// </summary>
            internal new static JobTaskPropertyDescriptor Instance = new JobTaskPropertyDescriptor(typeof(JobTask));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobTaskStatusAgentInventory
        /// </summary>
        public class JobTaskStatusAgentInventoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobTaskStatusAgentInventoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobTaskStatusAgentInventoryPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// Link row between a task status and an agent inventory record: its own key plus one
            /// foreign key for each side. The four classes that follow use the same layout.
            /// </summary>
            public AdaptedPropertyDescriptor JobTaskStatusAgentInventoryID {
                get { return Get("JobTaskStatusAgentInventoryID"); }
            }
            public AdaptedPropertyDescriptor JobTaskStatusID {
                get { return Get("JobTaskStatusID"); }
            }
            public AdaptedPropertyDescriptor AgentInventoryID {
                get { return Get("AgentInventoryID"); }
            }
            /// <summary>
            /// Typed links to both ends of the link row, so a path can go from the status to the
            /// inventory or back.
            /// </summary>
            public AgentInventoryPropertyDescriptor AgentInventory {
                get { return Get<AgentInventoryPropertyDescriptor>("AgentInventory"); }
            }
            public JobTaskStatusPropertyDescriptor JobTaskStatus {
                get { return Get<JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
            }
            /// <summary>
            /// Root for JobTaskStatusAgentInventory, created once from its entity type.
            /// </summary>
            internal new static JobTaskStatusAgentInventoryPropertyDescriptor Instance = new JobTaskStatusAgentInventoryPropertyDescriptor(typeof(JobTaskStatusAgentInventory));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobTaskStatusCdsDeclaration
        /// </summary>
        public class JobTaskStatusCdsDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobTaskStatusCdsDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobTaskStatusCdsDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// Link row between a task status and a CDS declaration. JobTaskStatusID and
            /// CdsDeclarationID are the scalar keys of the two sides.
            /// </summary>
            public AdaptedPropertyDescriptor JobTaskStatusCdsDeclarationID {
                get { return Get("JobTaskStatusCdsDeclarationID"); }
            }
            public AdaptedPropertyDescriptor JobTaskStatusID {
                get { return Get("JobTaskStatusID"); }
            }
            public AdaptedPropertyDescriptor CdsDeclarationID {
                get { return Get("CdsDeclarationID"); }
            }
            public JobTaskStatusPropertyDescriptor JobTaskStatus {
                get { return Get<JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
            }
            /// <summary>
            /// Typed entry into CdsDeclarationPropertyDescriptor, paired with the scalar
            /// CdsDeclarationID.
            /// </summary>
            public CdsDeclarationPropertyDescriptor CdsDeclaration {
                get { return Get<CdsDeclarationPropertyDescriptor>("CdsDeclaration"); }
            }
            /// <summary>
            /// Root for JobTaskStatusCdsDeclaration, created once from its entity type.
            /// </summary>
            internal new static JobTaskStatusCdsDeclarationPropertyDescriptor Instance = new JobTaskStatusCdsDeclarationPropertyDescriptor(typeof(JobTaskStatusCdsDeclaration));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobTaskStatusCdsOfflineExport
        /// </summary>
        public class JobTaskStatusCdsOfflineExportPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobTaskStatusCdsOfflineExportPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobTaskStatusCdsOfflineExportPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            public AdaptedPropertyDescriptor JobTaskStatusCdsOfflineExportID {
                get { return Get("JobTaskStatusCdsOfflineExportID"); }
            }
            public AdaptedPropertyDescriptor JobTaskStatusID {
                get { return Get("JobTaskStatusID"); }
            }
            /// <summary>
            /// The foreign key and navigation names include "Declaration"
            /// (CdsOfflineExportDeclarationID), although the link class is named
            /// JobTaskStatusCdsOfflineExport. The Get keys must follow the entity members, not the
            /// class name.
            /// </summary>
            public AdaptedPropertyDescriptor CdsOfflineExportDeclarationID {
                get { return Get("CdsOfflineExportDeclarationID"); }
            }
            public JobTaskStatusPropertyDescriptor JobTaskStatus {
                get { return Get<JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
            }
            public CdsOfflineExportDeclarationPropertyDescriptor CdsOfflineExportDeclaration {
                get { return Get<CdsOfflineExportDeclarationPropertyDescriptor>("CdsOfflineExportDeclaration"); }
            }
            /// <summary>
            /// Root for JobTaskStatusCdsOfflineExport, created once from its entity type.
            /// </summary>
            internal new static JobTaskStatusCdsOfflineExportPropertyDescriptor Instance = new JobTaskStatusCdsOfflineExportPropertyDescriptor(typeof(JobTaskStatusCdsOfflineExport));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobTaskStatusCdsOfflineImport
        /// </summary>
        public class JobTaskStatusCdsOfflineImportPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobTaskStatusCdsOfflineImportPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobTaskStatusCdsOfflineImportPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            public AdaptedPropertyDescriptor JobTaskStatusCdsOfflineImportID {
                get { return Get("JobTaskStatusCdsOfflineImportID"); }
            }
            public AdaptedPropertyDescriptor JobTaskStatusID {
                get { return Get("JobTaskStatusID"); }
            }
            /// <summary>
            /// Same naming split as the export link: the keys use CdsOfflineImportDeclaration,
            /// while the class uses CdsOfflineImport.
            /// </summary>
            public AdaptedPropertyDescriptor CdsOfflineImportDeclarationID {
                get { return Get("CdsOfflineImportDeclarationID"); }
            }
            public JobTaskStatusPropertyDescriptor JobTaskStatus {
                get { return Get<JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
            }
            public CdsOfflineImportDeclarationPropertyDescriptor CdsOfflineImportDeclaration {
                get { return Get<CdsOfflineImportDeclarationPropertyDescriptor>("CdsOfflineImportDeclaration"); }
            }
            /// <summary>
            /// Root for JobTaskStatusCdsOfflineImport, created once from its entity type.
            /// </summary>
            internal new static JobTaskStatusCdsOfflineImportPropertyDescriptor Instance = new JobTaskStatusCdsOfflineImportPropertyDescriptor(typeof(JobTaskStatusCdsOfflineImport));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobTaskStatusCollectionNote
        /// </summary>
        public class JobTaskStatusCollectionNotePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            public JobTaskStatusCollectionNotePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobTaskStatusCollectionNotePropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// Link row between a task status and a collection note, with the same own-key and
            /// two-foreign-key layout as the other status link rows.
            /// </summary>
            public AdaptedPropertyDescriptor JobTaskStatusCollectionNoteID {
                get { return Get("JobTaskStatusCollectionNoteID"); }
            }
            public AdaptedPropertyDescriptor JobTaskStatusID {
                get { return Get("JobTaskStatusID"); }
            }
            public AdaptedPropertyDescriptor CollectionNoteID {
                get { return Get("CollectionNoteID"); }
            }
            /// <summary>
            /// Typed links to the note and to the status. Here the note entry is declared first,
            /// but this order has no effect on the keys used.
            /// </summary>
            public CollectionNotePropertyDescriptor CollectionNote {
                get { return Get<CollectionNotePropertyDescriptor>("CollectionNote"); }
            }
            public JobTaskStatusPropertyDescriptor JobTaskStatus {
                get { return Get<JobTaskStatusPropertyDescriptor>("JobTaskStatus"); }
            }
            /// <summary>
            /// Root for JobTaskStatusCollectionNote, created once from its entity type.
            /// </summary>
            internal new static JobTaskStatusCollectionNotePropertyDescriptor Instance = new JobTaskStatusCollectionNotePropertyDescriptor(typeof(JobTaskStatusCollectionNote));
            
        }

        /// <summary>
        /// AdaptedPropertyDescriptor class for JobTaskStatus
        /// </summary>
        public partial class JobTaskStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor

        {
            /// <summary>
            /// Nested form of the task status descriptor. The link-row descriptors above reach this
            /// class through their typed JobTaskStatus entries.
            /// </summary>
            public JobTaskStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
            }

            protected JobTaskStatusPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            public AdaptedPropertyDescriptor JobTaskStatusID {
                get { return Get("JobTaskStatusID"); }
            }
            /// <summary>
            /// JobHeaderID and JobTaskID are scalar keys. The members declared here include no
            /// typed link to the header or task descriptors.
            /// </summary>
            public AdaptedPropertyDescriptor JobHeaderID {
                get { return Get("JobHeaderID"); }
            }
            public AdaptedPropertyDescriptor JobTaskID {
                get { return Get("JobTaskID"); }
            }
            /// <summary>
            /// DisplayOrder is a per-status column, separate from the DefaultDisplayLocation on
            /// JobTask.
            /// </summary>
            public AdaptedPropertyDescriptor DisplayOrder {
                get { return Get("DisplayOrder"); }
            }
            /// <summary>
            /// IsCompleted, CompletedOn and CompletedBy are three independent scalar entries.
            /// Nothing in these descriptors ties them together.
            /// </summary>
            public AdaptedPropertyDescriptor IsCompleted {
                get { return Get("IsCompleted"); }
            }
            public AdaptedPropertyDescriptor CompletedOn {
                get { return Get("CompletedOn"); }
            }
            public AdaptedPropertyDescriptor CompletedBy {
                get { return Get("CompletedBy"); }
            }
            /// <summary>
            /// Deletion flag, audit columns and RowVersion, with the same names as those on
            /// JobHeader.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted {
                get { return Get("IsDeleted"); }
            }
            public AdaptedPropertyDescriptor CreatedOn {
                get { return Get("CreatedOn"); }
            }
            public AdaptedPropertyDescriptor CreatedBy {
                get { return Get("CreatedBy"); }
            }
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            public AdaptedPropertyDescriptor ModifiedBy {
                get { return Get("ModifiedBy"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
        }
    }
}
