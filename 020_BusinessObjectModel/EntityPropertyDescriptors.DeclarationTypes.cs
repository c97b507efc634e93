/*
 * Declares typed property-path descriptors for a set of entity types, each nested in the static
 * partial class EntityPropertyDescriptors and derived from
 * CYRETIXBusinessObjectPropertyDescriptor. A descriptor class stands for one entity type, and its
 * getters hand a property-name string to the inherited Get. Scalar and collection properties use
 * the untyped Get, which returns a plain AdaptedPropertyDescriptor. Related entities use Get<T>,
 * which returns that entity's own descriptor class, so a caller can keep walking into the related
 * entity's members, as in DeliveryNotePropertyDescriptor.Instance.Consignee followed by a member
 * of AccountPropertyDescriptor. None of these classes declares an instance field, and each getter
 * calls Get again on every access.
 */
using FensaFen.Util;
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public static partial class EntityPropertyDescriptors
    {
        public partial class DeclarationSearchPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Root descriptor for DeclarationSearch, built from the entity's Type rather than from
            /// a parent and a path. It is assigned when the class is initialized, and chains over
            /// DeclarationSearch start from it.
            /// </summary>
            internal static DeclarationSearchPropertyDescriptor Instance = new DeclarationSearchPropertyDescriptor(typeof(DeclarationSearch));

		    /// <summary>
		    /// The string handed to Get is the only link to the entity property. The compiler does
		    /// not check it against DeclarationSearch, so it must match that property's name
		    /// exactly; the C# member name plays no part in the path.
		    /// </summary>
		    public AdaptedPropertyDescriptor PvaUsed
            {
                get
                {
                    return Get("PvaUsed");
                }
            }
            
            /// <summary>
            /// A flag property on DeclarationSearch, exposed only as a scalar path.
            /// </summary>
            public AdaptedPropertyDescriptor IsTraderDressRehearsal
            {
                get
                {
                    return Get("IsTraderDressRehearsal");
                }
            }
            
            /// <summary>
            /// Untyped like the other scalars, so a caller gets the descriptor for the property
            /// itself and nothing to chain into.
            /// </summary>
            public AdaptedPropertyDescriptor NumberOfItems
            {
                get
                {
                    return Get("NumberOfItems");
                }
            }
        }

        /// <summary>
        /// Descriptor for DeclarationType. The public constructor takes a parent descriptor and a
        /// path string, so outside code can place this descriptor under another one. The protected
        /// constructor takes only the component type and is the one Instance uses to make a root.
        /// </summary>
        public class DeclarationTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Both arguments go straight to the base constructor; this class adds no checks of its
            /// own.
            /// </summary>
            public DeclarationTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            /// <summary>
            /// Protected, so only this class, such as its Instance initializer, and subclasses can
            /// build a root from a bare Type.
            /// </summary>
            protected DeclarationTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Root descriptor for DeclarationType, built from typeof(DeclarationType) when the
            /// class is initialized.
            /// </summary>
            internal static DeclarationTypePropertyDescriptor Instance = new DeclarationTypePropertyDescriptor(typeof(DeclarationType));

		    /// <summary>
		    /// The identity property of DeclarationType, exposed as a plain path.
		    /// </summary>
		    public AdaptedPropertyDescriptor DeclarationTypeID
            {
                get
                {
                    return Get("DeclarationTypeID");
                }
            }
            
            /// <summary>
            /// Scalar path for the authority id. The typed CustomsAuthority getter further down is
            /// a separate path that reaches the related entity instead.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsAuthorityID
            {
                get
                {
                    return Get("CustomsAuthorityID");
                }
            }
            
            public AdaptedPropertyDescriptor Code
            {
                get
                {
                    return Get("Code");
                }
            }
            
            /// <summary>
            /// The member is named Name_ but Get receives "Name". Callers use the underscored
            /// member, while the path still names the entity's Name property, so renaming this
            /// member leaves the path unchanged.
            /// </summary>
            public AdaptedPropertyDescriptor Name_
            {
                get
                {
                    return Get("Name");
                }
            }
            
            /// <summary>
            /// IsImport and IsExport are two independent paths; nothing here ties one flag to the
            /// other.
            /// </summary>
            public AdaptedPropertyDescriptor IsImport
            {
                get
                {
                    return Get("IsImport");
                }
            }
            
            public AdaptedPropertyDescriptor IsExport
            {
                get
                {
                    return Get("IsExport");
                }
            }
            
            /// <summary>
            /// Another boolean-style flag on DeclarationType, returned untyped like the rest.
            /// </summary>
            public AdaptedPropertyDescriptor RequiresCcsukInventoryRecord
            {
                get
                {
                    return Get("RequiresCcsukInventoryRecord");
                }
            }
            
            public AdaptedPropertyDescriptor IsRemoval
            {
                get
                {
                    return Get("IsRemoval");
                }
            }
            
            /// <summary>
            /// Returned as a plain AdaptedPropertyDescriptor, so a caller cannot chain into members
            /// of the linked items through this getter. The same holds for AllowedCpcsLink.
            /// </summary>
            public AdaptedPropertyDescriptor AllowedSubDivisionsLink
            {
                get
                {
                    return Get("AllowedSubDivisionsLink");
                }
            }
            
            public AdaptedPropertyDescriptor AllowedCpcsLink
            {
                get
                {
                    return Get("AllowedCpcsLink");
                }
            }

		    /// <summary>
		    /// Get&lt;T&gt; with the relation name returns a CustomsAuthorityPropertyDescriptor, so
		    /// a chain such as DeclarationTypePropertyDescriptor.Instance.CustomsAuthority can
		    /// continue into that class's members.
		    /// </summary>
		    public CustomsAuthorityPropertyDescriptor CustomsAuthority
            {
                get
                {
                    return Get<CustomsAuthorityPropertyDescriptor>("CustomsAuthority");
                }
            }

		    /// <summary>
		    /// A collection-style property exposed untyped, so only the property itself can be
		    /// addressed here.
		    /// </summary>
		    public AdaptedPropertyDescriptor FecInstructionDeclarationTypes
            {
                get
                {
                    return Get("FecInstructionDeclarationTypes");
                }
            }

		    /// <summary>
		    /// Typed as ListDeclarationViewObjectPropertyDescriptor, so chains can continue into
		    /// that view object's members.
		    /// </summary>
		    public ListDeclarationViewObjectPropertyDescriptor ListDeclarationViewObject
            {
                get
                {
                    return Get<ListDeclarationViewObjectPropertyDescriptor>("ListDeclarationViewObject");
                }
            }
        }

        /// <summary>
        /// Descriptor for DeclaredWarehouseSite, with the same pair of constructors and a root
        /// Instance as the other classes.
        /// </summary>
        public class DeclaredWarehouseSitePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DeclaredWarehouseSitePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DeclaredWarehouseSitePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Root descriptor for DeclaredWarehouseSite, built from its Type.
            /// </summary>
            internal static DeclaredWarehouseSitePropertyDescriptor Instance = new DeclaredWarehouseSitePropertyDescriptor(typeof(DeclaredWarehouseSite));

		    /// <summary>
		    /// Both the member and the string read DeclarationWarehouseSiteID. The string is what
		    /// Get receives, so it must match the entity property exactly as written.
		    /// </summary>
		    public AdaptedPropertyDescriptor DeclarationWarehouseSiteID
            {
                get
                {
                    return Get("DeclarationWarehouseSiteID");
                }
            }
            
            /// <summary>
            /// Scalar path for the header id. SadHeader below is the typed path to the header
            /// entity itself.
            /// </summary>
            public AdaptedPropertyDescriptor SadHeaderID
            {
                get
                {
                    return Get("SadHeaderID");
                }
            }
            
            public AdaptedPropertyDescriptor WarehouseSiteID
            {
                get
                {
                    return Get("WarehouseSiteID");
                }
            }

		    /// <summary>
		    /// Typed with SadHeaderPropertyDescriptor, so a caller can go from a warehouse site to
		    /// members of its header.
		    /// </summary>
		    public SadHeaderPropertyDescriptor SadHeader
            {
                get
                {
                    return Get<SadHeaderPropertyDescriptor>("SadHeader");
                }
            }

		    /// <summary>
		    /// Typed with CustomsWarehouseSitePropertyDescriptor. The scalar WarehouseSiteID path
		    /// above is addressed separately from this relation.
		    /// </summary>
		    public CustomsWarehouseSitePropertyDescriptor CustomsWarehouseSite
            {
                get
                {
                    return Get<CustomsWarehouseSitePropertyDescriptor>("CustomsWarehouseSite");
                }
            }
        }

		/// <summary>
		/// Descriptor for DeliveryNote, the largest class here. It exposes party and location ids,
		/// driver and vehicle details, goods details, delivery address fields and audit fields as
		/// scalar paths, then typed paths for the related entities.
		/// </summary>
		public class DeliveryNotePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DeliveryNotePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DeliveryNotePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Root descriptor for DeliveryNote, built from typeof(DeliveryNote).
            /// </summary>
            internal static DeliveryNotePropertyDescriptor Instance = new DeliveryNotePropertyDescriptor(typeof(DeliveryNote));

		    public AdaptedPropertyDescriptor DeliveryNoteID
            {
                get
                {
                    return Get("DeliveryNoteID");
                }
            }
            
            /// <summary>
            /// ConsigneeID and ConsignorID are scalar paths. The typed Consignee and Consignor
            /// getters near the end reach the related account entities.
            /// </summary>
            public AdaptedPropertyDescriptor ConsigneeID
            {
                get
                {
                    return Get("ConsigneeID");
                }
            }
            
            public AdaptedPropertyDescriptor ConsignorID
            {
                get
                {
                    return Get("ConsignorID");
                }
            }
            
            /// <summary>
            /// DriverDetailID is one path and DriverName and DriverIdentity are others. Nothing
            /// here derives one from another.
            /// </summary>
            public AdaptedPropertyDescriptor DriverDetailID
            {
                get
                {
                    return Get("DriverDetailID");
                }
            }
            
            public AdaptedPropertyDescriptor SiteID
            {
                get
                {
                    return Get("SiteID");
                }
            }
            
            public AdaptedPropertyDescriptor OriginID
            {
                get
                {
                    return Get("OriginID");
                }
            }
            
            /// <summary>
            /// Scalar path for the destination id. The typed Destination getter returns an
            /// UnLocationPropertyDescriptor for the related entity.
            /// </summary>
            public AdaptedPropertyDescriptor DestinationID
            {
                get
                {
                    return Get("DestinationID");
                }
            }
            
            public AdaptedPropertyDescriptor Reference
            {
                get
                {
                    return Get("Reference");
                }
            }
            
            public AdaptedPropertyDescriptor DriverName
            {
                get
                {
                    return Get("DriverName");
                }
            }
            
            public AdaptedPropertyDescriptor DriverIdentity
            {
                get
                {
                    return Get("DriverIdentity");
                }
            }
            
            public AdaptedPropertyDescriptor VehicleRegistration
            {
                get
                {
                    return Get("VehicleRegistration");
                }
            }
            
            /// <summary>
            /// Date and time are separate paths, DeliveryDate and DeliveryTime. Any combining of
            /// the two happens outside these descriptors.
            /// </summary>
            public AdaptedPropertyDescriptor DeliveryDate
            {
                get
                {
                    return Get("DeliveryDate");
                }
            }
            
            public AdaptedPropertyDescriptor DeliveryTime
            {
                get
                {
                    return Get("DeliveryTime");
                }
            }
            
            public AdaptedPropertyDescriptor CustomerReference
            {
                get
                {
                    return Get("CustomerReference");
                }
            }
            
            public AdaptedPropertyDescriptor TransportCompany
            {
                get
                {
                    return Get("TransportCompany");
                }
            }
            
            /// <summary>
            /// SuppressConsigneeDetails, SuppressShipperDetails and PrintDriverPhotograph are
            /// independent flag paths, each resolved by its own string.
            /// </summary>
            public AdaptedPropertyDescriptor SuppressConsigneeDetails
            {
                get
                {
                    return Get("SuppressConsigneeDetails");
                }
            }
            
            public AdaptedPropertyDescriptor SuppressShipperDetails
            {
                get
                {
                    return Get("SuppressShipperDetails");
                }
            }
            
            public AdaptedPropertyDescriptor PrintDriverPhotograph
            {
                get
                {
                    return Get("PrintDriverPhotograph");
                }
            }
            
            public AdaptedPropertyDescriptor GoodsDescription
            {
                get
                {
                    return Get("GoodsDescription");
                }
            }
            
            public AdaptedPropertyDescriptor PackagesAndMarks
            {
                get
                {
                    return Get("PackagesAndMarks");
                }
            }
            
            /// <summary>
            /// NumberOfPackages and GrossWeight are plain paths; these descriptors do no unit or
            /// range handling.
            /// </summary>
            public AdaptedPropertyDescriptor NumberOfPackages
            {
                get
                {
                    return Get("NumberOfPackages");
                }
            }
            
            public AdaptedPropertyDescriptor GrossWeight
            {
                get
                {
                    return Get("GrossWeight");
                }
            }
            
            public AdaptedPropertyDescriptor OtherInformation
            {
                get
                {
                    return Get("OtherInformation");
                }
            }
            
            /// <summary>
            /// Master, House and Split are plain scalar paths like the others, untyped and not
            /// chained.
            /// </summary>
            public AdaptedPropertyDescriptor Master
            {
                get
                {
                    return Get("Master");
                }
            }
            
            public AdaptedPropertyDescriptor House
            {
                get
                {
                    return Get("House");
                }
            }
            
            public AdaptedPropertyDescriptor Split
            {
                get
                {
                    return Get("Split");
                }
            }
            
            public AdaptedPropertyDescriptor TransportDetails
            {
                get
                {
                    return Get("TransportDetails");
                }
            }
            
            /// <summary>
            /// The DeliverTo fields form a flat address: name, three street lines, city, state,
            /// post code, country code and country name. Each is a separate path with no grouping
            /// descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor DeliverToName
            {
                get
                {
                    return Get("DeliverToName");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToStreet1
            {
                get
                {
                    return Get("DeliverToStreet1");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToStreet2
            {
                get
                {
                    return Get("DeliverToStreet2");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToStreet3
            {
                get
                {
                    return Get("DeliverToStreet3");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToCity
            {
                get
                {
                    return Get("DeliverToCity");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToState
            {
                get
                {
                    return Get("DeliverToState");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToPostCode
            {
                get
                {
                    return Get("DeliverToPostCode");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToCountryCode
            {
                get
                {
                    return Get("DeliverToCountryCode");
                }
            }
            
            public AdaptedPropertyDescriptor DeliverToCountryName
            {
                get
                {
                    return Get("DeliverToCountryName");
                }
            }
            
            /// <summary>
            /// The audit fields CreatedOn, CreatedBy, ModifiedOn and ModifiedBy also appear on
            /// DepHeader. Each getter sits in its own nested class, so the same string is resolved
            /// against DeliveryNote here.
            /// </summary>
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
            
            /// <summary>
            /// PrintedOn sits apart from the creation and modification fields, as another plain
            /// path.
            /// </summary>
            public AdaptedPropertyDescriptor PrintedOn
            {
                get
                {
                    return Get("PrintedOn");
                }
            }

		    /// <summary>
		    /// Typed with JobTaskStatusDeliveryNotePropertyDescriptor, so a caller can chain from a
		    /// note into that status entity's members.
		    /// </summary>
		    public JobTaskStatusDeliveryNotePropertyDescriptor JobTaskStatusDeliveryNote
            {
                get
                {
                    return Get<JobTaskStatusDeliveryNotePropertyDescriptor>("JobTaskStatusDeliveryNote");
                }
            }

		    /// <summary>
		    /// Consignee and Consignor share the type AccountPropertyDescriptor. Only the string
		    /// decides which relation is addressed, so swapping the literals would silently swap
		    /// the two parties.
		    /// </summary>
		    public AccountPropertyDescriptor Consignee
            {
                get
                {
                    return Get<AccountPropertyDescriptor>("Consignee");
                }
            }

		    public AccountPropertyDescriptor Consignor
            {
                get
                {
                    return Get<AccountPropertyDescriptor>("Consignor");
                }
            }

		    /// <summary>
		    /// Typed with SitePropertyDescriptor. The scalar SiteID path above addresses the id on
		    /// the note itself.
		    /// </summary>
		    public SitePropertyDescriptor Site
            {
                get
                {
                    return Get<SitePropertyDescriptor>("Site");
                }
            }

		    /// <summary>
		    /// Destination and Origin both use UnLocationPropertyDescriptor and, like Consignee and
		    /// Consignor, differ only by their strings.
		    /// </summary>
		    public UnLocationPropertyDescriptor Destination
            {
                get
                {
                    return Get<UnLocationPropertyDescriptor>("Destination");
                }
            }

		    public UnLocationPropertyDescriptor Origin
            {
                get
                {
                    return Get<UnLocationPropertyDescriptor>("Origin");
                }
            }
        }

		/// <summary>
		/// Descriptor for DepHeader. It covers ids, customs status and movement fields, audit
		/// fields and typed paths to its state, status, badge, declarations and responses.
		/// </summary>
		public class DepHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DepHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DepHeaderPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Root descriptor for DepHeader, built from its Type.
            /// </summary>
            internal static DepHeaderPropertyDescriptor Instance = new DepHeaderPropertyDescriptor(typeof(DepHeader));

		    /// 
            /// DepHeader Simple Property Descriptors
            /// 
            
            public AdaptedPropertyDescriptor DepHeaderID
            {
                // Identity path for DepHeader. DepResponsePropertyDescriptor's DepHeaderID uses
                // the same string but is resolved against DepResponse.
                get
                {
                    return Get("DepHeaderID");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationID
            {
                get
                {
                    return Get("DeclarationID");
                }
            }
            
            public AdaptedPropertyDescriptor DepStateID
            {
                get
                {
                    return Get("DepStateID");
                }
            }
            
            public AdaptedPropertyDescriptor BadgeID
            {
                get
                {
                    return Get("BadgeID");
                }
            }
            
            /// <summary>
            /// Scalar path for the status code id. The typed CustomsStatus getter below reaches the
            /// related status entity.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsStatusCodeID
            {
                get
                {
                    return Get("CustomsStatusCodeID");
                }
            }
            
            public AdaptedPropertyDescriptor ArrivalDateTime
            {
                get
                {
                    return Get("ArrivalDateTime");
                }
            }
            
            /// <summary>
            /// DeclarationUcr and DeclarationUcrPartNumber are two separate paths; nothing here
            /// joins them into one value.
            /// </summary>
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
            
            public AdaptedPropertyDescriptor CustomsStatusDateTime
            {
                get
                {
                    return Get("CustomsStatusDateTime");
                }
            }
            
            public AdaptedPropertyDescriptor MovementReference
            {
                get
                {
                    return Get("MovementReference");
                }
            }
            
            /// <summary>
            /// IsDeleted is exposed as a plain path like any other flag. No filtering on it happens
            /// in these descriptors.
            /// </summary>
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
            
            /// <summary>
            /// RowVersion is exposed like any scalar, so it can be addressed by path alongside the
            /// business fields.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return Get("RowVersion");
                }
            }
            
            /// <summary>
            /// CdsDeclarationID and CdsOfflineExportDeclarationID are scalar paths. CdsDeclaration
            /// and CdsOfflineExportDeclaration below are their typed relation paths.
            /// </summary>
            public AdaptedPropertyDescriptor CdsDeclarationID
            {
                get
                {
                    return Get("CdsDeclarationID");
                }
            }
            
            public AdaptedPropertyDescriptor CdsOfflineExportDeclarationID
            {
                get
                {
                    return Get("CdsOfflineExportDeclarationID");
                }
            }

		    /// <summary>
		    /// Typed with DepStatePropertyDescriptor, so a chain can reach DepState's Description_
		    /// and other members.
		    /// </summary>
		    public DepStatePropertyDescriptor DepState
            {
                get
                {
                    return Get<DepStatePropertyDescriptor>("DepState");
                }
            }

		    public CustomsStatusPropertyDescriptor CustomsStatus
            {
                get
                {
                    return Get<CustomsStatusPropertyDescriptor>("CustomsStatus");
                }
            }

		    /// <summary>
		    /// The responses collection is returned untyped, so chaining into DepResponse members
		    /// goes through DepResponsePropertyDescriptor rather than through this getter.
		    /// </summary>
		    public AdaptedPropertyDescriptor DepResponses
            {
                get
                {
                    return Get("DepResponses");
                }
            }

		    /// <summary>
		    /// Typed with BadgePropertyDescriptor. The scalar BadgeID path above addresses the id
		    /// on the header itself.
		    /// </summary>
		    public BadgePropertyDescriptor Badge
            {
                get
                {
                    return Get<BadgePropertyDescriptor>("Badge");
                }
            }

		    public JobTaskStatusDepHeaderPropertyDescriptor JobTaskStatusDepHeader
            {
                get
                {
                    return Get<JobTaskStatusDepHeaderPropertyDescriptor>("JobTaskStatusDepHeader");
                }
            }

		    /// <summary>
		    /// Typed with DeclarationPropertyDescriptor. The scalar DeclarationID path above
		    /// addresses the id on the header itself.
		    /// </summary>
		    public DeclarationPropertyDescriptor Declaration
            {
                get
                {
                    return Get<DeclarationPropertyDescriptor>("Declaration");
                }
            }

		    public CdsDeclarationPropertyDescriptor CdsDeclaration
            {
                get
                {
                    return Get<CdsDeclarationPropertyDescriptor>("CdsDeclaration");
                }
            }

		    /// <summary>
		    /// The descriptor type is DepHeaderPropertyDescriptor itself, so the result offers the
		    /// same members again and a chain can continue through it.
		    /// </summary>
		    public DepHeaderPropertyDescriptor DepHeader
            {
                get
                {
                    return Get<DepHeaderPropertyDescriptor>("DepHeader");
                }
            }

		    /// <summary>
		    /// A collection of DepHeader rows, exposed untyped like the other collections.
		    /// </summary>
		    public AdaptedPropertyDescriptor DepHeaders
            {
                get
                {
                    return Get("DepHeaders");
                }
            }

		    public CdsOfflineExportDeclarationPropertyDescriptor CdsOfflineExportDeclaration
            {
                get
                {
                    return Get<CdsOfflineExportDeclarationPropertyDescriptor>("CdsOfflineExportDeclaration");
                }
            }

		    /// <summary>
		    /// Unlike the other getters, the path string is not a literal. It is computed by
		    /// CYRETIX.Common.ExtentionMethods.GetMemberName from JobHeader and the selector x
		    /// =&gt; x.Self, then handed to Get.
		    /// </summary>
		    public AdaptedPropertyDescriptor Self
            {
                get
                {
                    return Get(CYRETIX.Common.ExtentionMethods.GetMemberName<JobHeaderPropertyDescriptor, AdaptedPropertyDescriptor>(JobHeader, x => x.Self));
                }
            }
        }

		/// <summary>
		/// Descriptor for DepResponse, with ids, arrival and response times, the EPU field and
		/// typed paths to its header and three lookup entities.
		/// </summary>
		public class DepResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DepResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DepResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Root descriptor for DepResponse, built from its Type.
            /// </summary>
            internal static DepResponsePropertyDescriptor Instance = new DepResponsePropertyDescriptor(typeof(DepResponse));

		    /// 
            /// DepResponse Simple Property Descriptors
            /// 
            
            public AdaptedPropertyDescriptor DepResponseID
            {
                get
                {
                    return Get("DepResponseID");
                }
            }
            
            /// <summary>
            /// Scalar path for the parent header id. The typed DepHeader getter below pairs with
            /// DepHeaderPropertyDescriptor.DepResponses to give paths in both directions.
            /// </summary>
            public AdaptedPropertyDescriptor DepHeaderID
            {
                get
                {
                    return Get("DepHeaderID");
                }
            }
            
            public AdaptedPropertyDescriptor IcsCodeID
            {
                get
                {
                    return Get("IcsCodeID");
                }
            }
            
            public AdaptedPropertyDescriptor EntryRouteID
            {
                get
                {
                    return Get("EntryRouteID");
                }
            }
            
            public AdaptedPropertyDescriptor StatusOfExportEntryID
            {
                get
                {
                    return Get("StatusOfExportEntryID");
                }
            }
            
            public AdaptedPropertyDescriptor GoodsArrivalDateTime
            {
                get
                {
                    return Get("GoodsArrivalDateTime");
                }
            }
            
            /// <summary>
            /// The string keeps the member's exact casing, EpuNUmber, and Get receives it as
            /// written.
            /// </summary>
            public AdaptedPropertyDescriptor EpuNUmber
            {
                get
                {
                    return Get("EpuNUmber");
                }
            }
            
            public AdaptedPropertyDescriptor ResponseDateTime
            {
                get
                {
                    return Get("ResponseDateTime");
                }
            }

		    /// <summary>
		    /// Typed with DepHeaderPropertyDescriptor, so a chain can go from a response back to
		    /// its header's members.
		    /// </summary>
		    public DepHeaderPropertyDescriptor DepHeader
            {
                get
                {
                    return Get<DepHeaderPropertyDescriptor>("DepHeader");
                }
            }

		    /// <summary>
		    /// EntryRoute, IcsCode and StatusOfExportEntry are each typed with their own descriptor
		    /// class and paired with a scalar ID path above.
		    /// </summary>
		    public EntryRoutePropertyDescriptor EntryRoute
            {
                get
                {
                    return Get<EntryRoutePropertyDescriptor>("EntryRoute");
                }
            }

		    public IcsCodePropertyDescriptor IcsCode
            {
                get
                {
                    return Get<IcsCodePropertyDescriptor>("IcsCode");
                }
            }

		    public StatusOfExportEntryPropertyDescriptor StatusOfExportEntry
            {
                get
                {
                    return Get<StatusOfExportEntryPropertyDescriptor>("StatusOfExportEntry");
                }
            }
        }

		/// <summary>
		/// Descriptor for DepRoleBadge, linking a badge and a role setting by id, with typed paths
		/// to both.
		/// </summary>
		public class DepRoleBadgePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DepRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DepRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Root descriptor for DepRoleBadge, built from its Type.
            /// </summary>
            internal static DepRoleBadgePropertyDescriptor Instance = new DepRoleBadgePropertyDescriptor(typeof(DepRoleBadge));

		    public AdaptedPropertyDescriptor DepRoleBadgeID
            {
                get
                {
                    return Get("DepRoleBadgeID");
                }
            }
            
            /// <summary>
            /// The scalar path is DepRoleID, while the typed relation below is addressed as
            /// DepRoleSetting; the two strings are independent.
            /// </summary>
            public AdaptedPropertyDescriptor DepRoleID
            {
                get
                {
                    return Get("DepRoleID");
                }
            }
            
            public AdaptedPropertyDescriptor BadgeID
            {
                get
                {
                    return Get("BadgeID");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return Get("RowVersion");
                }
            }

		    public BadgePropertyDescriptor Badge
            {
                get
                {
                    return Get<BadgePropertyDescriptor>("Badge");
                }
            }

		    /// <summary>
		    /// Typed with DepRoleSettingPropertyDescriptor, so a chain can continue into the role
		    /// setting's members.
		    /// </summary>
		    public DepRoleSettingPropertyDescriptor DepRoleSetting
            {
                get
                {
                    return Get<DepRoleSettingPropertyDescriptor>("DepRoleSetting");
                }
            }
        }

		/// <summary>
		/// Descriptor for DepState, with only an id, a description and a row version.
		/// </summary>
		public class DepStatePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DepStatePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DepStatePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            internal static DepStatePropertyDescriptor Instance = new DepStatePropertyDescriptor(typeof(DepState));

		    public AdaptedPropertyDescriptor DepStateID
            {
                get
                {
                    return Get("DepStateID");
                }
            }
            
            /// <summary>
            /// As with Name_, the member carries an underscore while Get receives "Description".
            /// </summary>
            public AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return Get("Description");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return Get("RowVersion");
                }
            }
        }

		/// <summary>
		/// Descriptor for DistributedClientSetting, with an id, a UniqueKey and a Setting. All
		/// three are scalar paths, with no typed relations.
		/// </summary>
		public class DistributedClientSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DistributedClientSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DistributedClientSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Root descriptor for DistributedClientSetting, built from its Type.
            /// </summary>
            internal static DistributedClientSettingPropertyDescriptor Instance = new DistributedClientSettingPropertyDescriptor(typeof(DistributedClientSetting));

		    public AdaptedPropertyDescriptor DistributedClientSettingID
            {
                get
                {
                    return Get("DistributedClientSettingID");
                }
            }
            
            public AdaptedPropertyDescriptor UniqueKey
            {
                get
                {
                    return Get("UniqueKey");
                }
            }
            
            public AdaptedPropertyDescriptor Setting
            {
                get
                {
                    return Get("Setting");
                }
            }
        }

		/// <summary>
		/// Descriptor for DocumentCode: a code and description, import/export and header/item level
		/// flags, and two collections.
		/// </summary>
		public class DocumentCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public DocumentCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected DocumentCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            internal static DocumentCodePropertyDescriptor Instance = new DocumentCodePropertyDescriptor(typeof(DocumentCode));

		    public AdaptedPropertyDescriptor DocumentCodeID
            {
                get
                {
                    return Get("DocumentCodeID");
                }
            }
            
            public AdaptedPropertyDescriptor Code
            {
                get
                {
                    return Get("Code");
                }
            }
            
            public AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return Get("Description");
                }
            }
            
            /// <summary>
            /// The four flags IsImport, IsExport, IsHeaderLevel and IsItemLevel are independent
            /// paths; no rule between them is enforced here.
            /// </summary>
            public AdaptedPropertyDescriptor IsImport
            {
                get
                {
                    return Get("IsImport");
                }
            }
            
            public AdaptedPropertyDescriptor IsExport
            {
                get
                {
                    return Get("IsExport");
                }
            }
            
            public AdaptedPropertyDescriptor IsHeaderLevel
            {
                get
                {
                    return Get("IsHeaderLevel");
                }
            }
            
            public AdaptedPropertyDescriptor IsItemLevel
            {
                get
                {
                    return Get("IsItemLevel");
                }
            }

		    /// <summary>
		    /// AllowedDocumentStatuses and CrmDocuments are returned untyped, so only the
		    /// collection property itself can be addressed through them.
		    /// </summary>
		    public AdaptedPropertyDescriptor AllowedDocumentStatuses
            {
                get
                {
                    return Get("AllowedDocumentStatuses");
                }
            }

		    public AdaptedPropertyDescriptor CrmDocuments
            {
                get
                {
                    return Get("CrmDocuments");
                }
            }
        }

		/// <summary>
		/// Descriptor for EntryRoute, with a code, a description and a typed path to
		/// AcceptanceSummary.
		/// </summary>
		public class EntryRoutePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public EntryRoutePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected EntryRoutePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            internal static EntryRoutePropertyDescriptor Instance = new EntryRoutePropertyDescriptor(typeof(EntryRoute));

		    public AdaptedPropertyDescriptor EntryRouteID
            {
                get
                {
                    return Get("EntryRouteID");
                }
            }
            
            public AdaptedPropertyDescriptor Code
            {
                get
                {
                    return Get("Code");
                }
            }
            
            public AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return Get("Description");
                }
            }

		    /// <summary>
		    /// Typed with AcceptanceSummaryPropertyDescriptor, so a chain can go from a route into
		    /// the summary's members.
		    /// </summary>
		    public AcceptanceSummaryPropertyDescriptor AcceptanceSummary
            {
                get
                {
                    return Get<AcceptanceSummaryPropertyDescriptor>("AcceptanceSummary");
                }
            }
        }

		/// <summary>
		/// Descriptor for ErtsBadgeView, which pairs a BadgeID with a UserID and offers a typed
		/// path to the badge.
		/// </summary>
		public class ErtsBadgeViewPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public ErtsBadgeViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected ErtsBadgeViewPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            internal static ErtsBadgeViewPropertyDescriptor Instance = new ErtsBadgeViewPropertyDescriptor(typeof(ErtsBadgeView));

		    public AdaptedPropertyDescriptor BadgeID
            {
                get
                {
                    return Get("BadgeID");
                }
            }
            
            public AdaptedPropertyDescriptor UserID
            {
                get
                {
                    return Get("UserID");
                }
            }

		    /// <summary>
		    /// Typed with BadgePropertyDescriptor, the same type DepHeader and DepRoleBadge use for
		    /// their Badge paths.
		    /// </summary>
		    public BadgePropertyDescriptor Badge
            {
                get
                {
                    return Get<BadgePropertyDescriptor>("Badge");
                }
            }
        }

		public partial class ErtsGoodsOnHandPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// The public constructor places this descriptor under a parent at a path; the
            /// protected one below builds it from a component type.
            /// </summary>
            public ErtsGoodsOnHandPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            protected ErtsGoodsOnHandPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// ErtsInventoryReceiptID, ErtsInventoryID and BadgeID are scalar paths. The class
            /// offers no typed relation getters, so chains from it stop at these properties.
            /// </summary>
            public AdaptedPropertyDescriptor ErtsInventoryReceiptID
            {
                get
                {
                    return Get("ErtsInventoryReceiptID");
                }
            }
            
            public AdaptedPropertyDescriptor ErtsInventoryID
            {
                get
                {
                    return Get("ErtsInventoryID");
                }
            }
            
            public AdaptedPropertyDescriptor BadgeID
            {
                get
                {
                    return Get("BadgeID");
                }
            }
        }
    }
}
