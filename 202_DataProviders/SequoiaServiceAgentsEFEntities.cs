/*
 * Provides one descriptor class per entity, nested in the static partial class
 * EntityPropertyDescriptors. Each getter passes the entity member's name, as a string literal, to
 * the inherited Get or Get<T>. Scalar and collection members come back as a plain
 * AdaptedPropertyDescriptor. A single related entity comes back typed as its own descriptor class,
 * so a caller can keep walking into that entity's members. Each class has a public constructor
 * taking a parent descriptor and a property path, for descriptors reached from another one, and a
 * protected constructor taking a System.Type, which the static Instance field uses to build one
 * root descriptor per entity type.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public static partial class EntityPropertyDescriptors
    {
        /// <summary>
        /// Unlike every other descriptor here, this one derives straight from
        /// AdaptedPropertyDescriptor rather than DeclarationBusinessObjectBasePropertyDescriptor.
        /// It therefore gains none of the members that intermediate base adds; beyond
        /// AdaptedPropertyDescriptor itself, its own six getters are all it offers.
        /// </summary>
        public class MethodOfPaymentPropertyDescriptor : FensaFen.Util.AdaptedPropertyDescriptor
        {

            /// <summary>
            /// Builds a descriptor reached through another descriptor. The parent and the path are
            /// handed to the base unchanged, and this class stores nothing of its own.
            /// </summary>
            public MethodOfPaymentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Root constructor keyed by an entity type. Being protected, it can't be called from
            /// outside the class hierarchy. Within this class, its only use is the Instance field,
            /// with typeof(MethodOfPayment).
            /// </summary>
            protected MethodOfPaymentPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            /// <summary>
            /// Each getter asks the base for the member whose name is in the string literal. The
            /// compiler does not check that literal against MethodOfPayment, so renaming the entity
            /// member means editing this string as well.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor MethodOfPaymentID
            {
                get
                {
                    return this.Get("MethodOfPaymentID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get
                {
                    return this.Get("Code");
                }
            }

            /// <summary>
            /// The C# name ends in an underscore, but the string passed to Get is plain Name.
            /// Callers bind to Name_ while the lookup uses Name, so renaming one does not rename
            /// the other.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Name_
            {
                get
                {
                    return this.Get("Name");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// Items and SadHeaders go through the untyped Get. They return a bare
            /// AdaptedPropertyDescriptor with no named members to chain through, unlike the typed
            /// single-entity navigations in the other classes.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Items
            {
                get
                {
                    return this.Get("Items");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor SadHeaders
            {
                get
                {
                    return this.Get("SadHeaders");
                }
            }

            /// <summary>
            /// Shared root descriptor for MethodOfPayment, created when the class's static fields
            /// are initialised and then reused by every caller in the assembly. It is a plain,
            /// writable static field, so an assignment anywhere in the assembly replaces it for all
            /// of them.
            /// </summary>
            internal static EntityPropertyDescriptors.MethodOfPaymentPropertyDescriptor Instance = new EntityPropertyDescriptors.MethodOfPaymentPropertyDescriptor(typeof(MethodOfPayment));
        }

        /// <summary>
        /// Descriptor for OfflineImport. It inherits from
        /// DeclarationBusinessObjectBasePropertyDescriptor and pairs key members such as
        /// DeclarationID, DeclarationSubTypeID and WarehouseSiteID with the typed navigations
        /// Declaration, DeclarationSubType and WarehouseSite further down.
        /// </summary>
        public class OfflineImportPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            /// <summary>
            /// Child constructor, as in every class here: the parent descriptor and path pass
            /// through to DeclarationBusinessObjectBasePropertyDescriptor untouched.
            /// </summary>
            public OfflineImportPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Reached only through the Instance field at the end of this class, which passes
            /// typeof(OfflineImport).
            /// </summary>
            protected OfflineImportPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            /// <summary>
            /// The scalar members from OfflineImportID down to RowVersion all use the untyped Get,
            /// so each yields a bare AdaptedPropertyDescriptor. The string literal is the only link
            /// to the OfflineImport member and must match it exactly.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor OfflineImportID
            {
                get
                {
                    return this.Get("OfflineImportID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor DeclarationID
            {
                get
                {
                    return this.Get("DeclarationID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor DeclarationSubTypeID
            {
                get
                {
                    return this.Get("DeclarationSubTypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor AuthorisedTraderID
            {
                get
                {
                    return this.Get("AuthorisedTraderID");
                }
            }

            /// <summary>
            /// The getter name and the string literal are spelled identically here,
            /// WarehousePremesisID. Both must change together, or the public name and the looked-up
            /// member drift apart.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor WarehousePremesisID
            {
                get
                {
                    return this.Get("WarehousePremesisID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor WarehouseSiteID
            {
                get
                {
                    return this.Get("WarehouseSiteID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor DeclarationUcr
            {
                get
                {
                    return this.Get("DeclarationUcr");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor DeclarationUcrPartNumber
            {
                get
                {
                    return this.Get("DeclarationUcrPartNumber");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor EntryEpuNumber
            {
                get
                {
                    return this.Get("EntryEpuNumber");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor EntryNumber
            {
                get
                {
                    return this.Get("EntryNumber");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor EntryTime
            {
                get
                {
                    return this.Get("EntryTime");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor AcceptanceTime
            {
                get
                {
                    return this.Get("AcceptanceTime");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor CpcCode
            {
                get
                {
                    return this.Get("CpcCode");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor IsCfsp
            {
                get
                {
                    return this.Get("IsCfsp");
                }
            }

            /// <summary>
            /// RowVersion is exposed like any other scalar, through the untyped Get with its
            /// literal name.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return this.Get("RowVersion");
                }
            }

            /// <summary>
            /// Typed navigation: Get&lt;DeclarationPropertyDescriptor&gt; returns the declaration
            /// descriptor type, so a caller can continue from here to that type's own named
            /// members.
            /// </summary>
            public EntityPropertyDescriptors.DeclarationPropertyDescriptor Declaration
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.DeclarationPropertyDescriptor>("Declaration");
                }
            }

            /// <summary>
            /// The member is DeclarationSubType, but the descriptor type is
            /// DeclarationTypePropertyDescriptor, so the sub type is described with the members of
            /// a declaration type. The string and the type argument must stay paired.
            /// </summary>
            public EntityPropertyDescriptors.DeclarationTypePropertyDescriptor DeclarationSubType
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.DeclarationTypePropertyDescriptor>("DeclarationSubType");
                }
            }

            /// <summary>
            /// The plural WarehouseSites uses the untyped Get, while the singular WarehouseSite
            /// below uses Get&lt;WarehouseSitePropertyDescriptor&gt;. Switching either one to the
            /// other form changes the return type that callers compile against.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor WarehouseSites
            {
                get
                {
                    return this.Get("WarehouseSites");
                }
            }

            public EntityPropertyDescriptors.WarehouseSitePropertyDescriptor WarehouseSite
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.WarehouseSitePropertyDescriptor>("WarehouseSite");
                }
            }

            /// <summary>
            /// Root descriptor for OfflineImport, built once through the protected type constructor
            /// and shared within the assembly.
            /// </summary>
            internal static EntityPropertyDescriptors.OfflineImportPropertyDescriptor Instance = new EntityPropertyDescriptors.OfflineImportPropertyDescriptor(typeof(OfflineImport));
        }

        /// <summary>
        /// Describes OutOfWarehouseDucrs: its own key, an IntoWarehouseDeclarationID link, the two
        /// generated Ucr members, and a single typed navigation, Declaration.
        /// </summary>
        public class OutOfWarehouseDucrsPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public OutOfWarehouseDucrsPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Type-keyed constructor. Its one call in this class comes from Instance, with
            /// typeof(OutOfWarehouseDucrs).
            /// </summary>
            protected OutOfWarehouseDucrsPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor OutOfWarehouseDucrsID
            {
                get
                {
                    return this.Get("OutOfWarehouseDucrsID");
                }
            }

            /// <summary>
            /// Exposed only as a scalar key. No typed navigation in this class is named after
            /// IntoWarehouseDeclaration, so a caller reading this descriptor gets the key, not a
            /// descriptor for the entity it points at.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor IntoWarehouseDeclarationID
            {
                get
                {
                    return this.Get("IntoWarehouseDeclarationID");
                }
            }

            /// <summary>
            /// GeneratedDeclarationUcr and GeneratedDeclarationUcrPart are two separate members,
            /// each with its own literal. A caller wanting both must read both.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor GeneratedDeclarationUcr
            {
                get
                {
                    return this.Get("GeneratedDeclarationUcr");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor GeneratedDeclarationUcrPart
            {
                get
                {
                    return this.Get("GeneratedDeclarationUcrPart");
                }
            }

            /// <summary>
            /// The only typed navigation in this class. Its string is Declaration, independent of
            /// the IntoWarehouseDeclarationID key above.
            /// </summary>
            public EntityPropertyDescriptors.DeclarationPropertyDescriptor Declaration
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.DeclarationPropertyDescriptor>("Declaration");
                }
            }

            /// <summary>
            /// Shared root for OutOfWarehouseDucrs. Like the others, it is internal, so it is
            /// reachable only from code in the same assembly.
            /// </summary>
            internal static EntityPropertyDescriptors.OutOfWarehouseDucrsPropertyDescriptor Instance = new EntityPropertyDescriptors.OutOfWarehouseDucrsPropertyDescriptor(typeof(OutOfWarehouseDucrs));
        }

        /// <summary>
        /// Describes Package: its own key, keys for its Item and its kind, the package count and
        /// marks, and typed navigations to Item and PackageKind.
        /// </summary>
        public class PackagePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PackagePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Used only by Instance below, with typeof(Package).
            /// </summary>
            protected PackagePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PackageID
            {
                get
                {
                    return this.Get("PackageID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ItemID
            {
                get
                {
                    return this.Get("ItemID");
                }
            }

            /// <summary>
            /// The key member is named KindID, while the navigation further down is PackageKind.
            /// The strings follow the entity's own member names, so the key and the navigation do
            /// not share a stem.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor KindID
            {
                get
                {
                    return this.Get("KindID");
                }
            }

            /// <summary>
            /// NumberOfPackages and Marks are plain scalars, and come back untyped like the keys.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor NumberOfPackages
            {
                get
                {
                    return this.Get("NumberOfPackages");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Marks
            {
                get
                {
                    return this.Get("Marks");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return this.Get("RowVersion");
                }
            }

            /// <summary>
            /// Typed navigation to the owning item. Returning ItemPropertyDescriptor lets a caller
            /// move from a package straight into the item's members.
            /// </summary>
            public EntityPropertyDescriptors.ItemPropertyDescriptor Item
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.ItemPropertyDescriptor>("Item");
                }
            }

            /// <summary>
            /// Typed navigation matching the KindID key. The type argument
            /// PackageKindPropertyDescriptor is the class declared next in this file.
            /// </summary>
            public EntityPropertyDescriptors.PackageKindPropertyDescriptor PackageKind
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.PackageKindPropertyDescriptor>("PackageKind");
                }
            }

            /// <summary>
            /// Root descriptor for Package, shared within the assembly.
            /// </summary>
            internal static EntityPropertyDescriptors.PackagePropertyDescriptor Instance = new EntityPropertyDescriptors.PackagePropertyDescriptor(typeof(Package));
        }

        /// <summary>
        /// Describes PackageKind: a code-and-description row with ModifiedOn, an IsBulkKind flag,
        /// and the Packages collection that points back at PackagePropertyDescriptor's owners.
        /// </summary>
        public class PackageKindPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PackageKindPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Called only by Instance, with typeof(PackageKind).
            /// </summary>
            protected PackageKindPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PackageKindID
            {
                get
                {
                    return this.Get("PackageKindID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get
                {
                    return this.Get("Code");
                }
            }

            /// <summary>
            /// The underscore is only in the C# name. The literal passed to Get is Description, and
            /// callers bind to Description_.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return this.Get("Description");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// IsBulkKind is a scalar flag and goes through the untyped Get like the other scalars.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor IsBulkKind
            {
                get
                {
                    return this.Get("IsBulkKind");
                }
            }

            /// <summary>
            /// A collection member, so it uses the untyped Get and offers nothing further to chain
            /// through.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Packages
            {
                get
                {
                    return this.Get("Packages");
                }
            }

            /// <summary>
            /// Root descriptor for PackageKind.
            /// </summary>
            internal static EntityPropertyDescriptors.PackageKindPropertyDescriptor Instance = new EntityPropertyDescriptors.PackageKindPropertyDescriptor(typeof(PackageKind));
        }

        /// <summary>
        /// Declares no getters of its own, so everything it exposes comes from
        /// DeclarationBusinessObjectBasePropertyDescriptor. Neither PartyPropertyDescriptor nor
        /// PremisesPartyPropertyDescriptor derives from it; each repeats the party members itself.
        /// </summary>
        public class PartyBasePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            /// <summary>
            /// Protected, unlike the public child constructors of the other descriptors, so code
            /// outside this class and its subclasses cannot build a PartyBase child descriptor from
            /// a parent and path.
            /// </summary>
            protected PartyBasePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Also protected; the Instance field below is the only caller in this class.
            /// </summary>
            protected PartyBasePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            /// <summary>
            /// Instance can reach the protected constructor because it is declared inside this
            /// class. It builds the PartyBase root with typeof(PartyBase).
            /// </summary>
            internal static EntityPropertyDescriptors.PartyBasePropertyDescriptor Instance = new EntityPropertyDescriptors.PartyBasePropertyDescriptor(typeof(PartyBase));
        }

        /// <summary>
        /// Describes Party with its own copy of the identity and address members. The same names
        /// and strings reappear in PremisesPartyPropertyDescriptor, so changing a member on one
        /// class does not change the other.
        /// </summary>
        public class PartyPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PartyPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Type-keyed constructor, used here only by Instance with typeof(Party).
            /// </summary>
            protected PartyPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PartyID
            {
                get
                {
                    return this.Get("PartyID");
                }
            }

            /// <summary>
            /// Scalar key for the party type. The typed PartyType navigation further down reaches
            /// the same related row as a descriptor.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PartyTypeID
            {
                get
                {
                    return this.Get("PartyTypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor AccountID
            {
                get
                {
                    return this.Get("AccountID");
                }
            }

            /// <summary>
            /// CountryID is the scalar key. The typed Country navigation below gives the descriptor
            /// form of the same link.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CountryID
            {
                get
                {
                    return this.Get("CountryID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor TradersIdentityNumber
            {
                get
                {
                    return this.Get("TradersIdentityNumber");
                }
            }

            /// <summary>
            /// Name_ in C#, Name in the lookup string, as in the other descriptors that expose a
            /// Name member.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Name_
            {
                get
                {
                    return this.Get("Name");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ShortCode
            {
                get
                {
                    return this.Get("ShortCode");
                }
            }

            /// <summary>
            /// Street, City and PostCode are three independent scalar members, each looked up by
            /// its own literal.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Street
            {
                get
                {
                    return this.Get("Street");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor City
            {
                get
                {
                    return this.Get("City");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PostCode
            {
                get
                {
                    return this.Get("PostCode");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return this.Get("RowVersion");
                }
            }

            /// <summary>
            /// Typed navigation to the party type, returning PartyTypePropertyDescriptor so a
            /// caller can reach that type's own members, including its party collections.
            /// </summary>
            public EntityPropertyDescriptors.PartyTypePropertyDescriptor PartyType
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.PartyTypePropertyDescriptor>("PartyType");
                }
            }

            /// <summary>
            /// The plural ItemParties is a collection and so uses the untyped Get, while
            /// PremisesPartyPropertyDescriptor instead exposes a singular, typed ItemParty.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemParties
            {
                get
                {
                    return this.Get("ItemParties");
                }
            }

            /// <summary>
            /// Typed navigation matching the CountryID key.
            /// </summary>
            public EntityPropertyDescriptors.CountryPropertyDescriptor Country
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country");
                }
            }

            /// <summary>
            /// Root descriptor for Party, shared within the assembly.
            /// </summary>
            internal static EntityPropertyDescriptors.PartyPropertyDescriptor Instance = new EntityPropertyDescriptors.PartyPropertyDescriptor(typeof(Party));
        }

        /// <summary>
        /// Describes PartyType: its key, Name and ModifiedOn, then six collection members. These
        /// are Parties plus five role-specific party collections, all returned untyped.
        /// </summary>
        public class PartyTypePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PartyTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Called only by Instance, with typeof(PartyType).
            /// </summary>
            protected PartyTypePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PartyTypeID
            {
                get
                {
                    return this.Get("PartyTypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Name_
            {
                get
                {
                    return this.Get("Name");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// Parties and the five role-specific collections after it all use the untyped Get, so
            /// none of them can be chained into member by member.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Parties
            {
                get
                {
                    return this.Get("Parties");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor DeclarantParties
            {
                get
                {
                    return this.Get("DeclarantParties");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ConsigneeParties
            {
                get
                {
                    return this.Get("ConsigneeParties");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ConsignorParties
            {
                get
                {
                    return this.Get("ConsignorParties");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor QuasalixSupervisingOfficeParties
            {
                get
                {
                    return this.Get("QuasalixSupervisingOfficeParties");
                }
            }

            /// <summary>
            /// PremisesParties is the collection side that PremisesPartyPropertyDescriptor's typed
            /// PartyType navigation refers back to.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PremisesParties
            {
                get
                {
                    return this.Get("PremisesParties");
                }
            }

            /// <summary>
            /// Root descriptor for PartyType.
            /// </summary>
            internal static EntityPropertyDescriptors.PartyTypePropertyDescriptor Instance = new EntityPropertyDescriptors.PartyTypePropertyDescriptor(typeof(PartyType));
        }

        /// <summary>
        /// Describes PreferenceCode: a code-and-description row with ModifiedOn and two
        /// collections, Items and MeasurePreferenceCorrelations.
        /// </summary>
        public class PreferenceCodePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PreferenceCodePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Used only by Instance, with typeof(PreferenceCode).
            /// </summary>
            protected PreferenceCodePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PreferenceCodeID
            {
                get
                {
                    return this.Get("PreferenceCodeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get
                {
                    return this.Get("Code");
                }
            }

            /// <summary>
            /// The literal is Description while the property is Description_. Callers must use the
            /// underscored name.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return this.Get("Description");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// Items and MeasurePreferenceCorrelations are collection members, each returned as an
            /// untyped descriptor.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Items
            {
                get
                {
                    return this.Get("Items");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor MeasurePreferenceCorrelations
            {
                get
                {
                    return this.Get("MeasurePreferenceCorrelations");
                }
            }

            /// <summary>
            /// Root descriptor for PreferenceCode.
            /// </summary>
            internal static EntityPropertyDescriptors.PreferenceCodePropertyDescriptor Instance = new EntityPropertyDescriptors.PreferenceCodePropertyDescriptor(typeof(PreferenceCode));
        }

        /// <summary>
        /// Carries the same eleven scalar members as PartyPropertyDescriptor, with the same
        /// strings. Instead of an ItemParties collection, it navigates singly to ItemParty and
        /// SadHeaderParty, and it adds typed Country and PartyType navigations.
        /// </summary>
        public class PremisesPartyPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PremisesPartyPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Type-keyed constructor, called only by Instance with typeof(PremisesParty).
            /// </summary>
            protected PremisesPartyPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PartyID
            {
                get
                {
                    return this.Get("PartyID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PartyTypeID
            {
                get
                {
                    return this.Get("PartyTypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor AccountID
            {
                get
                {
                    return this.Get("AccountID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor CountryID
            {
                get
                {
                    return this.Get("CountryID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor TradersIdentityNumber
            {
                get
                {
                    return this.Get("TradersIdentityNumber");
                }
            }

            /// <summary>
            /// Same Name_ to Name mapping as in PartyPropertyDescriptor. Both classes must change
            /// together if the entity member is renamed.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Name_
            {
                get
                {
                    return this.Get("Name");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ShortCode
            {
                get
                {
                    return this.Get("ShortCode");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Street
            {
                get
                {
                    return this.Get("Street");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor City
            {
                get
                {
                    return this.Get("City");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PostCode
            {
                get
                {
                    return this.Get("PostCode");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return this.Get("RowVersion");
                }
            }

            /// <summary>
            /// Typed navigation returning ItemPartyPropertyDescriptor, so a premises party can be
            /// followed into the item party it belongs to.
            /// </summary>
            public EntityPropertyDescriptors.ItemPartyPropertyDescriptor ItemParty
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.ItemPartyPropertyDescriptor>("ItemParty");
                }
            }

            /// <summary>
            /// Typed navigation to the header-level party, alongside ItemParty above. The two are
            /// separate members with separate strings.
            /// </summary>
            public EntityPropertyDescriptors.SadHeaderPartyPropertyDescriptor SadHeaderParty
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.SadHeaderPartyPropertyDescriptor>("SadHeaderParty");
                }
            }

            /// <summary>
            /// Country and PartyType follow the same typed pattern as in PartyPropertyDescriptor,
            /// pairing with the CountryID and PartyTypeID keys.
            /// </summary>
            public EntityPropertyDescriptors.CountryPropertyDescriptor Country
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country");
                }
            }

            public EntityPropertyDescriptors.PartyTypePropertyDescriptor PartyType
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.PartyTypePropertyDescriptor>("PartyType");
                }
            }

            /// <summary>
            /// Root descriptor for PremisesParty.
            /// </summary>
            internal static EntityPropertyDescriptors.PremisesPartyPropertyDescriptor Instance = new EntityPropertyDescriptors.PremisesPartyPropertyDescriptor(typeof(PremisesParty));
        }

        /// <summary>
        /// Describes PreviousDocumentClass: a code-and-description row with ModifiedOn, and a
        /// PreviousDocuments collection.
        /// </summary>
        public class PreviousDocumentClassPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PreviousDocumentClassPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Called only by Instance, with typeof(PreviousDocumentClass).
            /// </summary>
            protected PreviousDocumentClassPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PreviousDocumentClassID
            {
                get
                {
                    return this.Get("PreviousDocumentClassID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get
                {
                    return this.Get("Code");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return this.Get("Description");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// The collection side of PreviousDocumentPropertyDescriptor's typed
            /// PreviousDocumentClass navigation, returned untyped.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousDocuments
            {
                get
                {
                    return this.Get("PreviousDocuments");
                }
            }

            /// <summary>
            /// Root descriptor for PreviousDocumentClass.
            /// </summary>
            internal static EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor Instance = new EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor(typeof(PreviousDocumentClass));
        }

        /// <summary>
        /// Describes PreviousDocument: its key, ItemID, the short keys TypeID and ClassID, a
        /// Reference, and typed navigations to Item, PreviousDocumentClass and
        /// PreviousDocumentType.
        /// </summary>
        public class PreviousDocumentPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PreviousDocumentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Used only by Instance, with typeof(PreviousDocument).
            /// </summary>
            protected PreviousDocumentPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PreviousDocumentID
            {
                get
                {
                    return this.Get("PreviousDocumentID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ItemID
            {
                get
                {
                    return this.Get("ItemID");
                }
            }

            /// <summary>
            /// The key strings are TypeID and ClassID, while the matching navigation strings carry
            /// the full PreviousDocumentType and PreviousDocumentClass names. Each literal follows
            /// the entity member exactly.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor TypeID
            {
                get
                {
                    return this.Get("TypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ClassID
            {
                get
                {
                    return this.Get("ClassID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Reference
            {
                get
                {
                    return this.Get("Reference");
                }
            }

            /// <summary>
            /// Typed navigation to the owning item, the same ItemPropertyDescriptor that
            /// PackagePropertyDescriptor.Item returns.
            /// </summary>
            public EntityPropertyDescriptors.ItemPropertyDescriptor Item
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.ItemPropertyDescriptor>("Item");
                }
            }

            /// <summary>
            /// Typed navigation paired with ClassID. It returns the class descriptor declared just
            /// above this one.
            /// </summary>
            public EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor PreviousDocumentClass
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor>("PreviousDocumentClass");
                }
            }

            /// <summary>
            /// Typed navigation paired with TypeID. It returns the descriptor declared next in this
            /// file.
            /// </summary>
            public EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor PreviousDocumentType
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor>("PreviousDocumentType");
                }
            }

            /// <summary>
            /// Root descriptor for PreviousDocument.
            /// </summary>
            internal static EntityPropertyDescriptors.PreviousDocumentPropertyDescriptor Instance = new EntityPropertyDescriptors.PreviousDocumentPropertyDescriptor(typeof(PreviousDocument));
        }

        /// <summary>
        /// Mirrors PreviousDocumentClassPropertyDescriptor member for member, with
        /// PreviousDocumentTypeID as its key, and exposes the PreviousDocuments collection for the
        /// type side.
        /// </summary>
        public class PreviousDocumentTypePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public PreviousDocumentTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Called only by Instance, with typeof(PreviousDocumentType).
            /// </summary>
            protected PreviousDocumentTypePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PreviousDocumentTypeID
            {
                get
                {
                    return this.Get("PreviousDocumentTypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get
                {
                    return this.Get("Code");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return this.Get("Description");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor PreviousDocuments
            {
                get
                {
                    return this.Get("PreviousDocuments");
                }
            }

            /// <summary>
            /// Root descriptor for PreviousDocumentType.
            /// </summary>
            internal static EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor Instance = new EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor(typeof(PreviousDocumentType));
        }

        /// <summary>
        /// Describes ReportType: a code-and-name row with an IsDeclaration flag, ModifiedOn, and
        /// the SadAcceptanceResponses collection.
        /// </summary>
        public class ReportTypePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public ReportTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            protected ReportTypePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ReportTypeID
            {
                get
                {
                    return this.Get("ReportTypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get
                {
                    return this.Get("Code");
                }
            }

            /// <summary>
            /// Name_ maps to the literal Name, as elsewhere in this file.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Name_
            {
                get
                {
                    return this.Get("Name");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor IsDeclaration
            {
                get
                {
                    return this.Get("IsDeclaration");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// Collection member, returned untyped like every plural member here.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor SadAcceptanceResponses
            {
                get
                {
                    return this.Get("SadAcceptanceResponses");
                }
            }

            /// <summary>
            /// Root descriptor for ReportType.
            /// </summary>
            internal static EntityPropertyDescriptors.ReportTypePropertyDescriptor Instance = new EntityPropertyDescriptors.ReportTypePropertyDescriptor(typeof(ReportType));
        }

        /// <summary>
        /// Describes Representation: a Value and Description row that carries both RowVersion and
        /// ModifiedOn, plus two collections, CrmDeclarationDefaults and SadHeaders.
        /// </summary>
        public class RepresentationPropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public RepresentationPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Used only by Instance, with typeof(Representation).
            /// </summary>
            protected RepresentationPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor RepresentationID
            {
                get
                {
                    return this.Get("RepresentationID");
                }
            }

            /// <summary>
            /// Value is a scalar member and is looked up by its plain literal.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Value
            {
                get
                {
                    return this.Get("Value");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return this.Get("Description");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get
                {
                    return this.Get("RowVersion");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// CrmDeclarationDefaults and SadHeaders are both collections, so both return a bare
            /// AdaptedPropertyDescriptor.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CrmDeclarationDefaults
            {
                get
                {
                    return this.Get("CrmDeclarationDefaults");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor SadHeaders
            {
                get
                {
                    return this.Get("SadHeaders");
                }
            }

            /// <summary>
            /// Root descriptor for Representation.
            /// </summary>
            internal static EntityPropertyDescriptors.RepresentationPropertyDescriptor Instance = new EntityPropertyDescriptors.RepresentationPropertyDescriptor(typeof(Representation));
        }

        /// <summary>
        /// Describes ResponseType: a code-and-description row with ModifiedOn and the SadResponses
        /// collection.
        /// </summary>
        public class ResponseTypePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public ResponseTypePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            protected ResponseTypePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ResponseTypeID
            {
                get
                {
                    return this.Get("ResponseTypeID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get
                {
                    return this.Get("Code");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get
                {
                    return this.Get("Description");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get
                {
                    return this.Get("ModifiedOn");
                }
            }

            /// <summary>
            /// Collection member; the untyped Get gives no typed route into individual responses.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor SadResponses
            {
                get
                {
                    return this.Get("SadResponses");
                }
            }

            /// <summary>
            /// Root descriptor for ResponseType.
            /// </summary>
            internal static EntityPropertyDescriptors.ResponseTypePropertyDescriptor Instance = new EntityPropertyDescriptors.ResponseTypePropertyDescriptor(typeof(ResponseType));
        }

        /// <summary>
        /// Describes a link row between a SadAcceptanceResponse and an AmendmentResponse. It holds
        /// its own key, both foreign keys, and a typed navigation to each side, so a caller can
        /// move from the link to either entity.
        /// </summary>
        public class SadAcceptanceResponseAmendmentResponsePropertyDescriptor : EntityPropertyDescriptors.DeclarationBusinessObjectBasePropertyDescriptor
        {

            public SadAcceptanceResponseAmendmentResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Called only by Instance, with typeof(SadAcceptanceResponseAmendmentResponse).
            /// </summary>
            protected SadAcceptanceResponseAmendmentResponsePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType)
            {
            }

            public FensaFen.Util.AdaptedPropertyDescriptor SadAcceptanceResponseAmendmentResponseID
            {
                get
                {
                    return this.Get("SadAcceptanceResponseAmendmentResponseID");
                }
            }

            /// <summary>
            /// The two foreign keys are scalars. Their descriptor forms are the AmendmentResponse
            /// and SadAcceptanceResponse navigations below.
            /// </summary>
            public FensaFen.Util.AdaptedPropertyDescriptor SadAcceptanceResponseID
            {
                get
                {
                    return this.Get("SadAcceptanceResponseID");
                }
            }

            public FensaFen.Util.AdaptedPropertyDescriptor AmendmentResponseID
            {
                get
                {
                    return this.Get("AmendmentResponseID");
                }
            }

            /// <summary>
            /// Typed navigation returning AmendmentResponsePropertyDescriptor, paired with the
            /// AmendmentResponseID key.
            /// </summary>
            public EntityPropertyDescriptors.AmendmentResponsePropertyDescriptor AmendmentResponse
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.AmendmentResponsePropertyDescriptor>("AmendmentResponse");
                }
            }

            /// <summary>
            /// Typed navigation returning SadAcceptanceResponsePropertyDescriptor, paired with the
            /// SadAcceptanceResponseID key.
            /// </summary>
            public EntityPropertyDescriptors.SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse
            {
                get
                {
                    return this.Get<EntityPropertyDescriptors.SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse");
                }
            }

            /// <summary>
            /// Root descriptor for the link entity, built from
            /// typeof(SadAcceptanceResponseAmendmentResponse) and shared within the assembly.
            /// </summary>
            internal static EntityPropertyDescriptors.SadAcceptanceResponseAmendmentResponsePropertyDescriptor Instance = new EntityPropertyDescriptors.SadAcceptanceResponseAmendmentResponsePropertyDescriptor(typeof(SadAcceptanceResponseAmendmentResponse));
        }
    }
}
