/*
 * Supplies descriptor accessors for several list-view business objects, all nested in the static
 * EntityPropertyDescriptors container. Most accessors pass a string literal to the base class's
 * Get and return the AdaptedPropertyDescriptor it gives back. The Self accessors instead get their
 * key from GetMemberName over a lambda on the view type. Related entities are reached through
 * Get<T>, which returns a more specific descriptor type so callers can keep navigating. Each class
 * that declares an Instance field builds it from the typeof of its view object, so that field is
 * the starting descriptor for that view type.
 */
using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Entity descriptors
    /// </summary>
    public static partial class EntityPropertyDescriptors
    {
        public partial class ListAgentInventoryViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            #region Agent Inventory properties

            /// <summary>
            /// Every string key in this class must match its member on ListAgentInventoryViewObject
            /// letter for letter; the compiler cannot check a literal, so renaming a view member
            /// without editing its key here is not caught at compile time.
            /// </summary>
            public AdaptedPropertyDescriptor ReceiptLocationID
            {
                // The getter stores nothing itself, so every read of this property calls Get again
                // with the same literal.
                get { return Get("ReceiptLocationID"); }
            }

            /// <summary>
            /// AgentCode and AgentName are flat view columns for the agent; the Agent accessor
            /// further down gives a descriptor for the related entity itself instead.
            /// </summary>
            public AdaptedPropertyDescriptor AgentCode
            {
                get { return Get("AgentCode"); }
            }

            public AdaptedPropertyDescriptor AgentName
            {
                get { return Get("AgentName"); }
            }

            public AdaptedPropertyDescriptor ShedCode
            {
                get { return Get("ShedCode"); }
            }

            public AdaptedPropertyDescriptor ShedLocation
            {
                get { return Get("ShedLocation"); }
            }

            /// <summary>
            /// Origin and destination ports each have two separate keys, a port and a port name, so
            /// code and display text are chosen independently.
            /// </summary>
            public AdaptedPropertyDescriptor OriginPort
            {
                get { return Get("OriginPort"); }
            }

            public AdaptedPropertyDescriptor OriginPortName
            {
                get { return Get("OriginPortName"); }
            }

            public AdaptedPropertyDescriptor DestinationPort
            {
                get { return Get("DestinationPort"); }
            }

            public AdaptedPropertyDescriptor DestinationPortName
            {
                get { return Get("DestinationPortName"); }
            }

            public AdaptedPropertyDescriptor PortOfArrival
            {
                get { return Get("PortOfArrival"); }
            }

            /// <summary>
            /// AirCarrierCode is also a key on the consolidation descriptor; each class is built
            /// for its own component type, so the same name in the two classes refers to members of
            /// different view objects.
            /// </summary>
            public AdaptedPropertyDescriptor AirCarrierCode
            {
                get { return Get("AirCarrierCode"); }
            }

            public AdaptedPropertyDescriptor CarrierName
            {
                get { return Get("CarrierName"); }
            }

            public AdaptedPropertyDescriptor SdcCode
            {
                get { return Get("SdcCode"); }
            }

            public AdaptedPropertyDescriptor InventoryStatus
            {
                get { return Get("InventoryStatus"); }
            }

            public AdaptedPropertyDescriptor JobHeaderID
            {
                get { return Get("JobHeaderID"); }
            }

            public AdaptedPropertyDescriptor JobReference
            {
                get { return Get("JobReference"); }
            }

            public AdaptedPropertyDescriptor CustomsStatusCode
            {
                get { return Get("CustomsStatusCode"); }
            }

            public AdaptedPropertyDescriptor NumberOfChildren
            {
                get { return Get("NumberOfChildren"); }
            }

            public AdaptedPropertyDescriptor JobTypeID
            {
                get { return Get("JobTypeID"); }
            }

            public AdaptedPropertyDescriptor CommunityHandlingCodes
            {
                get { return Get("CommunityHandlingCodes"); }
            }

            public AdaptedPropertyDescriptor TemporaryStorageEndDate
            {
                get { return Get("TemporaryStorageEndDate"); }
            }

            #endregion

            #region Related Entity Descriptors

            /// <summary>
            /// Get&lt;AgentPropertyDescriptor&gt; returns the related entity's descriptor with its
            /// own type rather than the plain AdaptedPropertyDescriptor, so a caller can chain from
            /// Instance.Agent into AgentPropertyDescriptor's members.
            /// </summary>
            public AgentPropertyDescriptor Agent
            {
                // "Agent" names the related-entity member on the view object, not a column; it has
                // to stay in step with that member just as the flat keys do.
                get { return Get<AgentPropertyDescriptor>("Agent"); }
            }

            #endregion

            /// <summary>
            /// Built once, when the class is first initialised, from
            /// typeof(ListAgentInventoryViewObject); that Type is the only argument, and it ties
            /// this starting descriptor to that view object.
            /// </summary>
            internal static ListAgentInventoryViewObjectPropertyDescriptor Instance = new ListAgentInventoryViewObjectPropertyDescriptor(typeof(ListAgentInventoryViewObject));
        }

        /// <summary>
        /// This class is not partial, so every member it exposes, including both constructors, is
        /// declared in this block.
        /// </summary>
        public class ListConsolidationViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            #region Consolidation properties
            /// <summary>
            /// Self takes its key from a lambda rather than a literal. Because x =&gt; x.Self must
            /// compile against ListConsolidationViewObject, renaming or removing that member breaks
            /// the build here instead of going unnoticed like a misspelled string.
            /// </summary>
            public AdaptedPropertyDescriptor Self
            {
                get { return Get(CYRETIX.Common.Utilities.GetMemberName<ListConsolidationViewObject>(x => x.Self)); }
            }

            /// <summary>
            /// Passes the parent descriptor and property path straight to the base constructor and
            /// does nothing else; this is the form for a consolidation descriptor reached by a path
            /// from another descriptor rather than from the root.
            /// </summary>
            public ListConsolidationViewObjectPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Takes only the component type. Being protected, it can be called only from this
            /// class and its subclasses; within this class that caller is the static Instance
            /// initializer.
            /// </summary>
            protected ListConsolidationViewObjectPropertyDescriptor(Type pComponentType)
                : base(pComponentType)
            {
            }
            /// <summary>
            /// The consolidation ID, type ID and category ID each have a matching description key
            /// below. An ID and its text are separate view members, so picking one does not bring
            /// in the other.
            /// </summary>
            public AdaptedPropertyDescriptor ConsolidationID
            {
                get { return Get("ConsolidationID"); }
            }

            public AdaptedPropertyDescriptor ConsolidationTypeID
            {
                get { return Get("ConsolidationTypeID"); }
            }

            public AdaptedPropertyDescriptor ConsolidationTypeDescription
            {
                get { return Get("ConsolidationTypeDescription"); }
            }

            public AdaptedPropertyDescriptor ConsolidationCategoryID
            {
                get { return Get("ConsolidationCategoryID"); }
            }

            public AdaptedPropertyDescriptor CategoryDescription
            {
                get { return Get("CategoryDescription"); }
            }

            public AdaptedPropertyDescriptor InternalReference
            {
                get { return Get("InternalReference"); }
            }

            public AdaptedPropertyDescriptor MasterDocument
            {
                get { return Get("MasterDocument"); }
            }

            public AdaptedPropertyDescriptor HouseDocument
            {
                get { return Get("HouseDocument"); }
            }

            /// <summary>
            /// The air carrier has three keys (ID, code, name) but the ocean carrier has only ID
            /// and name, so code that treats both carriers alike cannot ask this class for an ocean
            /// carrier code.
            /// </summary>
            public AdaptedPropertyDescriptor AirCarrierID
            {
                get { return Get("AirCarrierID"); }
            }

            public AdaptedPropertyDescriptor AirCarrierCode
            {
                get { return Get("AirCarrierCode"); }
            }

            public AdaptedPropertyDescriptor AirCarrierName
            {
                get { return Get("AirCarrierName"); }
            }

            public AdaptedPropertyDescriptor OceanCarrierID
            {
                get { return Get("OceanCarrierID"); }
            }

            public AdaptedPropertyDescriptor OceanCarrierName
            {
                get { return Get("OceanCarrierName"); }
            }

            public AdaptedPropertyDescriptor TransportIdentity
            {
                get { return Get("TransportIdentity"); }
            }

            public AdaptedPropertyDescriptor Vessel
            {
                get { return Get("Vessel"); }
            }

            public AdaptedPropertyDescriptor DepartureDate
            {
                get { return Get("DepartureDate"); }
            }

            public AdaptedPropertyDescriptor OriginLocation
            {
                get { return Get("OriginLocation"); }
            }

            /// <summary>
            /// Origin and destination each expose four UN location keys (ID, code, name, IATA port
            /// code). They are written out in full rather than built from a prefix, so each literal
            /// must be kept exactly as its view member is spelled.
            /// </summary>
            public AdaptedPropertyDescriptor OriginUnLocationID
            {
                get { return Get("OriginUnLocationID"); }
            }

            public AdaptedPropertyDescriptor OriginUnLocationCode
            {
                get { return Get("OriginUnLocationCode"); }
            }

            public AdaptedPropertyDescriptor OriginUnLocationName
            {
                get { return Get("OriginUnLocationName"); }
            }

            public AdaptedPropertyDescriptor OriginUnLocationIataPortCode
            {
                get { return Get("OriginUnLocationIataPortCode"); }
            }

            public AdaptedPropertyDescriptor DestinationUnLocationId
            {
                get { return Get("DestinationUnLocationId"); }
            }

            public AdaptedPropertyDescriptor DestinationUnLocationCode
            {
                get { return Get("DestinationUnLocationCode"); }
            }

            public AdaptedPropertyDescriptor DestinationUnLocationName
            {
                get { return Get("DestinationUnLocationName"); }
            }

            public AdaptedPropertyDescriptor DestinationUnLocationIataPortCode
            {
                get { return Get("DestinationUnLocationIataPortCode"); }
            }

            public AdaptedPropertyDescriptor CloseOutDateTime
            {
                get { return Get("CloseOutDateTime"); }
            }

            public AdaptedPropertyDescriptor ConsolidationStateID
            {
                get { return Get("ConsolidationStateID"); }
            }

            public AdaptedPropertyDescriptor ConsolidationStateDescription
            {
                get { return Get("ConsolidationStateDescription"); }
            }

            /// <summary>
            /// IsDeleted is an ordinary column descriptor; nothing in this class filters out
            /// deleted rows, so a caller that needs such a filter must build it with this
            /// descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted
            {
                get { return Get("IsDeleted"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            public AdaptedPropertyDescriptor ConsolidationStateDateTime
            {
                get { return Get("ConsolidationStateDateTime"); }
            }

            public AdaptedPropertyDescriptor ConsolidationReference
            {
                get { return Get("ConsolidationReference"); }
            }

            public AdaptedPropertyDescriptor ConsignorName
            {
                get { return Get("ConsignorName"); }
            }

            public AdaptedPropertyDescriptor ConsigneeName
            {
                get { return Get("ConsigneeName"); }
            }

            public AdaptedPropertyDescriptor MaximumGrossWeight
            {
                get { return Get("MaximumGrossWeight"); }
            }

            /// <summary>
            /// MasterUcr is also a key on the declaration descriptor; each class resolves it for
            /// its own view type.
            /// </summary>
            public AdaptedPropertyDescriptor MasterUcr
            {
                get { return Get("MasterUcr"); }
            }

            public AdaptedPropertyDescriptor MasterUcrCloseDateTime
            {
                get { return Get("MasterUcrCloseDateTime"); }
            }

            #endregion

            #region Related Entity Descriptors

            /// <summary>
            /// This is the one related-entity accessor in this class. The "this." qualifier makes
            /// no difference compared with the bare Get calls elsewhere.
            /// </summary>
            public ConsolidationTypePropertyDescriptor ConsolidationType
            {
                get { return this.Get<ConsolidationTypePropertyDescriptor>("ConsolidationType"); }
            }

            #endregion

            /// <summary>
            /// This is the starting descriptor for ListConsolidationViewObject, built once through
            /// the protected Type constructor. Being internal, it can be reached only from within
            /// this assembly.
            /// </summary>
            internal static ListConsolidationViewObjectPropertyDescriptor Instance = new ListConsolidationViewObjectPropertyDescriptor(typeof(ListConsolidationViewObject));
        }

        /// <summary>
        /// The declaration list descriptor follows the consolidation pattern, but its Self and
        /// related-entity accessors come after the column keys instead of before them.
        /// </summary>
        public class ListDeclarationViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Forwards the parent descriptor and path to the base unchanged, as the consolidation
            /// descriptor does.
            /// </summary>
            public ListDeclarationViewObjectPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Type-only constructor, called by the Instance initializer at the bottom of this
            /// class.
            /// </summary>
            protected ListDeclarationViewObjectPropertyDescriptor(Type pComponentType)
                : base(pComponentType)
            {
            }

            public AdaptedPropertyDescriptor DeclarationID
            {
                get { return Get("DeclarationID"); }
            }

            public AdaptedPropertyDescriptor DeclarationTypeID
            {
                get { return Get("DeclarationTypeID"); }
            }

            /// <summary>
            /// DeclarationID, DeclarationTypeID and this key sit outside the SadHeader region.
            /// Regions only group source lines and do not change how any key is resolved.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationStatusModifiedTime
            {
                get { return Get("DeclarationStatusModifiedTime"); }
            }
            #region SadHeader

            public AdaptedPropertyDescriptor StatusSummary
            {
                get { return Get("StatusSummary"); }
            }

            public AdaptedPropertyDescriptor Finalised
            {
                get { return Get("Finalised"); }
            }

            public AdaptedPropertyDescriptor IsDeleted
            {
                get { return Get("IsDeleted"); }
            }

            public AdaptedPropertyDescriptor CreatedOn
            {
                get { return Get("CreatedOn"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            public AdaptedPropertyDescriptor AcceptanceTime
            {
                get { return Get("AcceptanceTime"); }
            }

            public AdaptedPropertyDescriptor SadHeaderID
            {
                get { return Get("SadHeaderID"); }
            }

            public AdaptedPropertyDescriptor TotalPackages
            {
                get { return Get("TotalPackages"); }
            }

            public AdaptedPropertyDescriptor TraderReference
            {
                get { return Get("TraderReference"); }
            }

            /// <summary>
            /// The dispatch country has three keys spread across the class (DispatchCountryID here,
            /// DispatchIsoCode and DispatchCountryName further down). The transport country has the
            /// same three-key split.
            /// </summary>
            public AdaptedPropertyDescriptor DispatchCountryID
            {
                get { return Get("DispatchCountryID"); }
            }

            /// <summary>
            /// TransportModeAtBorderID is separate from the border mode code and description keys
            /// below. Each is a distinct view member, and none is derived from another here.
            /// </summary>
            public AdaptedPropertyDescriptor TransportModeAtBorderID
            {
                get { return Get("TransportModeAtBorderID"); }
            }

            public AdaptedPropertyDescriptor DeclarationUcr
            {
                get { return Get("DeclarationUcr"); }
            }

            public AdaptedPropertyDescriptor DeclartionUcrPartNumber
            {
                get { return Get("DeclartionUcrPartNumber"); }
            }

            public AdaptedPropertyDescriptor MasterUcr
            {
                get { return Get("MasterUcr"); }
            }

            public AdaptedPropertyDescriptor TransportCountryID
            {
                get { return Get("TransportCountryID"); }
            }

            public AdaptedPropertyDescriptor TransportIdentification
            {
                get { return Get("TransportIdentification"); }
            }

            public AdaptedPropertyDescriptor ItemCount
            {
                get { return Get("ItemCount"); }
            }

            public AdaptedPropertyDescriptor DispatchIsoCode
            {
                get { return Get("DispatchIsoCode"); }
            }

            public AdaptedPropertyDescriptor DispatchCountryName
            {
                get { return Get("DispatchCountryName"); }
            }

            public AdaptedPropertyDescriptor TransportCountryName
            {
                get { return Get("TransportCountryName"); }
            }

            public AdaptedPropertyDescriptor TransportIsoCode
            {
                get { return Get("TransportIsoCode"); }
            }

            public AdaptedPropertyDescriptor RepresentationValue
            {
                get { return Get("RepresentationValue"); }
            }

            public AdaptedPropertyDescriptor RepresentationDescription
            {
                get { return Get("RepresentationDescription"); }
            }

            /// <summary>
            /// Border and inland transport modes each get a code key and a description key, four
            /// keys in all.
            /// </summary>
            public AdaptedPropertyDescriptor BorderTransportModeCode
            {
                get { return Get("BorderTransportModeCode"); }
            }

            public AdaptedPropertyDescriptor InlandTransportModeCode
            {
                get { return Get("InlandTransportModeCode"); }
            }

            public AdaptedPropertyDescriptor BorderTransportModeDescription
            {
                get { return Get("BorderTransportModeDescription"); }
            }

            public AdaptedPropertyDescriptor InlandTransportModeDescription
            {
                get { return Get("InlandTransportModeDescription"); }
            }

            /// <summary>
            /// GoodsLocationShedID, ShedCode, ShedName and ShedLocation describe the goods location
            /// shed. ShedCode and ShedLocation are also keys on the agent inventory descriptor,
            /// where they belong to a different view type.
            /// </summary>
            public AdaptedPropertyDescriptor GoodsLocationShedID
            {
                get { return Get("GoodsLocationShedID"); }
            }

            public AdaptedPropertyDescriptor ShedCode
            {
                get { return Get("ShedCode"); }
            }

            public AdaptedPropertyDescriptor ShedName
            {
                get { return Get("ShedName"); }
            }

            public AdaptedPropertyDescriptor ShedLocation
            {
                get { return Get("ShedLocation"); }
            }

            public AdaptedPropertyDescriptor SoeCode
            {
                get { return Get("SoeCode"); }
            }

            public AdaptedPropertyDescriptor SoeDescription
            {
                get { return Get("SoeDescription"); }
            }

            public AdaptedPropertyDescriptor StatusOfExportEntryID
            {
                get { return Get("StatusOfExportEntryID"); }
            }

            public AdaptedPropertyDescriptor IcsCode
            {
                get { return Get("IcsCode"); }
            }

            public AdaptedPropertyDescriptor IcsDescription
            {
                get { return Get("IcsDescription"); }
            }

            public AdaptedPropertyDescriptor IcsCodeID
            {
                get { return Get("IcsCodeID"); }
            }

            public AdaptedPropertyDescriptor EntryRouteID
            {
                get { return Get("EntryRouteID"); }
            }

            public AdaptedPropertyDescriptor EntryRoute
            {
                get { return Get("EntryRoute"); }
            }

            public AdaptedPropertyDescriptor EntryRouteDescription
            {
                get { return Get("EntryRouteDescription"); }
            }

            public AdaptedPropertyDescriptor GoodsLocationCountryCode
            {
                get { return Get("GoodsLocationCountryCode"); }
            }

            public AdaptedPropertyDescriptor GoodsLocationPortCode
            {
                get { return Get("GoodsLocationPortCode"); }
            }

            public AdaptedPropertyDescriptor Mrn
            {
                get { return Get("Mrn"); }
            }

            /// <summary>
            /// EntryTime and EntryAcceptanceTime are separate keys, and so is AcceptanceTime above;
            /// this class does not relate the three.
            /// </summary>
            public AdaptedPropertyDescriptor EntryTime
            {
                get { return Get("EntryTime"); }
            }

            public AdaptedPropertyDescriptor EntryAcceptanceTime
            {
                get { return Get("EntryAcceptanceTime"); }
            }

            public AdaptedPropertyDescriptor EntryEpuNumber
            {
                get { return Get("EntryEpuNumber"); }
            }

            public AdaptedPropertyDescriptor EntryNumber
            {
                get { return Get("EntryNumber"); }
            }

            public AdaptedPropertyDescriptor BadgeCode
            {
                get { return Get("BadgeCode"); }
            }

            public AdaptedPropertyDescriptor BadgeLocation
            {
                get { return Get("BadgeLocation"); }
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
            /// The revenue keys split into amounts payable (CustomsDutyPayable, VatPayable,
            /// ImmediateRevenue, RevenuePayable, DeferedRevenue, OtherRevenue) and amounts paid
            /// (VatPaid, DutyPaid, OtherRevenuePaid, RevenuePaid). This class only hands out
            /// descriptors, so any total or balance has to be worked out by the caller.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsDutyPayable
            {
                get { return Get("CustomsDutyPayable"); }
            }

            public AdaptedPropertyDescriptor VatPayable
            {
                get { return Get("VatPayable"); }
            }

            public AdaptedPropertyDescriptor ImmediateRevenue
            {
                get { return Get("ImmediateRevenue"); }
            }

            public AdaptedPropertyDescriptor RevenuePayable
            {
                get { return Get("RevenuePayable"); }
            }

            public AdaptedPropertyDescriptor DeferedRevenue
            {
                get { return Get("DeferedRevenue"); }
            }

            public AdaptedPropertyDescriptor OtherRevenue
            {
                get { return Get("OtherRevenue"); }
            }

            public AdaptedPropertyDescriptor EntryVersionNumber
            {
                get { return Get("EntryVersionNumber"); }
            }

            public AdaptedPropertyDescriptor VatPaid
            {
                get { return Get("VatPaid"); }
            }

            public AdaptedPropertyDescriptor DutyPaid
            {
                get { return Get("DutyPaid"); }
            }

            public AdaptedPropertyDescriptor OtherRevenuePaid
            {
                get { return Get("OtherRevenuePaid"); }
            }

            public AdaptedPropertyDescriptor RevenuePaid
            {
                get { return Get("RevenuePaid"); }
            }

            /// <summary>
            /// DeclarationStatusID and DeclarationTypeCode are flat columns with matching
            /// description and name keys. The DeclarationType accessor at the end of the class
            /// reaches the related type entity instead.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationStatusID
            {
                get { return Get("DeclarationStatusID"); }
            }

            public AdaptedPropertyDescriptor DeclarationStatusDescription
            {
                get { return Get("DeclarationStatusDescription"); }
            }

            public AdaptedPropertyDescriptor DeclarationTypeCode
            {
                get { return Get("DeclarationTypeCode"); }
            }

            public AdaptedPropertyDescriptor DeclarationTypeName
            {
                get { return Get("DeclarationTypeName"); }
            }

            /// <summary>
            /// Consignee and consignor have the same nine party keys: Tid, name, short code,
            /// street, city, post code, country code and country name. Premises has the same set
            /// without Tid, and the declarant has only short code, name and Tid.
            /// </summary>
            public AdaptedPropertyDescriptor ConsigneeTid
            {
                get { return Get("ConsigneeTid"); }
            }

            public AdaptedPropertyDescriptor ConsigneeName
            {
                get { return Get("ConsigneeName"); }
            }

            public AdaptedPropertyDescriptor ConsigneeShortCode
            {
                get { return Get("ConsigneeShortCode"); }
            }

            public AdaptedPropertyDescriptor ConsigneeStreet
            {
                get { return Get("ConsigneeStreet"); }
            }

            public AdaptedPropertyDescriptor ConsigneeCity
            {
                get { return Get("ConsigneeCity"); }
            }

            public AdaptedPropertyDescriptor ConsigneePostCode
            {
                get { return Get("ConsigneePostCode"); }
            }

            public AdaptedPropertyDescriptor ConsigneeCountryCode
            {
                get { return Get("ConsigneeCountryCode"); }
            }

            public AdaptedPropertyDescriptor ConsigneeCountryName
            {
                get { return Get("ConsigneeCountryName"); }
            }

            public AdaptedPropertyDescriptor ConsignorTid
            {
                get { return Get("ConsignorTid"); }
            }

            public AdaptedPropertyDescriptor ConsignorName
            {
                get { return Get("ConsignorName"); }
            }

            public AdaptedPropertyDescriptor ConsignorShortCode
            {
                get { return Get("ConsignorShortCode"); }
            }

            public AdaptedPropertyDescriptor ConsignorStreet
            {
                get { return Get("ConsignorStreet"); }
            }

            public AdaptedPropertyDescriptor ConsignorCity
            {
                get { return Get("ConsignorCity"); }
            }

            public AdaptedPropertyDescriptor ConsignorPostCode
            {
                get { return Get("ConsignorPostCode"); }
            }

            public AdaptedPropertyDescriptor ConsignorCountryCode
            {
                get { return Get("ConsignorCountryCode"); }
            }

            public AdaptedPropertyDescriptor ConsignorCountryName
            {
                get { return Get("ConsignorCountryName"); }
            }

            public AdaptedPropertyDescriptor PremisesName
            {
                get { return Get("PremisesName"); }
            }

            public AdaptedPropertyDescriptor PremisesShortCode
            {
                get { return Get("PremisesShortCode"); }
            }

            public AdaptedPropertyDescriptor PremisesStreet
            {
                get { return Get("PremisesStreet"); }
            }

            public AdaptedPropertyDescriptor PremisesCity
            {
                get { return Get("PremisesCity"); }
            }

            public AdaptedPropertyDescriptor PremisesPostCode
            {
                get { return Get("PremisesPostCode"); }
            }

            public AdaptedPropertyDescriptor PremisesCountryCode
            {
                get { return Get("PremisesCountryCode"); }
            }

            public AdaptedPropertyDescriptor PremisesCountryName
            {
                get { return Get("PremisesCountryName"); }
            }

            public AdaptedPropertyDescriptor DeclarantShortCode
            {
                get { return Get("DeclarantShortCode"); }
            }

            public AdaptedPropertyDescriptor DeclarantName
            {
                get { return Get("DeclarantName"); }
            }

            public AdaptedPropertyDescriptor DeclarantTid
            {
                get { return Get("DeclarantTid"); }
            }

            /// <summary>
            /// JobReference is also a key on the agent inventory and DEP descriptors; the name is
            /// the same, but the view types differ.
            /// </summary>
            public AdaptedPropertyDescriptor JobReference
            {
                get { return Get("JobReference"); }
            }

            #endregion

            /// <summary>
            /// The key comes from x =&gt; x.Self on ListDeclarationViewObject, so the compiler
            /// checks that the member exists, unlike the string keys above.
            /// </summary>
            public AdaptedPropertyDescriptor Self
            {
                get { return Get(CYRETIX.Common.Utilities.GetMemberName<ListDeclarationViewObject>(x => x.Self)); }
            }

            /// <summary>
            /// Returns the typed DeclarationTypePropertyDescriptor, so callers can go on into the
            /// declaration type's own descriptor members.
            /// </summary>
            public DeclarationTypePropertyDescriptor DeclarationType
            {
                get { return this.Get<DeclarationTypePropertyDescriptor>("DeclarationType"); }
            }

            /// <summary>
            /// This is the starting descriptor for ListDeclarationViewObject, created once through
            /// the protected Type constructor.
            /// </summary>
            internal static ListDeclarationViewObjectPropertyDescriptor Instance = new ListDeclarationViewObjectPropertyDescriptor(typeof(ListDeclarationViewObject));
        }    

        /// <summary>
        /// Of the descriptors here, only this one has CreatedBy and ModifiedBy keys. It has no Self
        /// accessor and no related-entity accessor, so every member returns a plain
        /// AdaptedPropertyDescriptor.
        /// </summary>
        public class ListDepViewPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {

            /// <summary>
            /// Passes the parent descriptor and property path to the base unchanged, for a DEP view
            /// reached by a path from another descriptor.
            /// </summary>
            public ListDepViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath)
            {
            }

            /// <summary>
            /// Protected Type-only constructor, reached by the Instance initializer at the end of
            /// this class.
            /// </summary>
            protected ListDepViewPropertyDescriptor(Type pComponentType)
                : base(pComponentType)
            {
            }
            /// <summary>
            /// Gets the DEPHeaderID
            /// </summary>
            public AdaptedPropertyDescriptor DepHeaderID
            {
                get { return Get("DepHeaderID"); }
            }
            /// <summary>
            /// Gets the Location Description
            /// </summary>
            public AdaptedPropertyDescriptor DepLocation
            {
                get { return Get("DepLocation"); }
            }
            /// <summary>
            /// Gets the JobReference
            /// </summary>
            public AdaptedPropertyDescriptor JobReference
            {
                get { return Get("JobReference"); }
            }
            /// <summary>
            /// Gets the Declaration Ucr
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcr
            {
                get { return Get("DeclarationUcr"); }
            }
            /// <summary>
            /// Gets the Declaration UcrPartNumber
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcrPartNumber
            {
                get { return Get("DeclarationUcrPartNumber"); }
            }
            /// <summary>
            /// Gets the Arrival DateTime
            /// </summary>
            public AdaptedPropertyDescriptor ArrivalDateTime
            {
                get { return Get("ArrivalDateTime"); }
            }
            /// <summary>
            /// Gets the Status Of DepEntry
            /// </summary>
            public AdaptedPropertyDescriptor StatusOfEntry
            {
                // StatusOfEntry, CustomsStatusCode, CustomsStatus, State and DepStateID are five
                // separate keys. Neither their summaries nor this class relate them to one
                // another.
                get { return Get("StatusOfEntry"); }
            }
            /// <summary>
            /// Gets the Ics
            /// </summary>
            public AdaptedPropertyDescriptor Ics
            {
                get { return Get("Ics"); }
            }
            /// <summary>
            /// Gets the Customs Status Code
            /// </summary>
            public AdaptedPropertyDescriptor CustomsStatusCode
            {
                get { return Get("CustomsStatusCode"); }
            }
            /// <summary>
            /// Gets the Status DateTime
            /// </summary>
            public AdaptedPropertyDescriptor StatusDateTime
            {
                get { return Get("StatusDateTime"); }
            }
            /// <summary>
            /// Gets the State
            /// </summary>
            public AdaptedPropertyDescriptor State
            {
                get { return Get("State"); }
            }
            /// <summary>
            /// Gets the Destination DateTime
            /// </summary>
            public AdaptedPropertyDescriptor DestinationDateTime
            {
                // DestinationDateTime, DestinationPort and DestinationShed are independent keys;
                // ArrivalDateTime above is another separate time value.
                get { return Get("DestinationDateTime"); }
            }
            /// <summary>
            /// Gets the Destination Port
            /// </summary>
            public AdaptedPropertyDescriptor DestinationPort
            {
                get { return Get("DestinationPort"); }
            }
            /// <summary>
            /// Gets the Destination Shed
            /// </summary>
            public AdaptedPropertyDescriptor DestinationShed
            {
                get { return Get("DestinationShed"); }
            }

            /// <summary>
            /// Gets the Transport Identity
            /// </summary>
            public AdaptedPropertyDescriptor TransportIdentity
            {
                get { return Get("TransportIdentity"); }
            }
            /// <summary>
            /// Gets the Transport Mode Description
            /// </summary>
            public AdaptedPropertyDescriptor TransportModeDescription
            {
                get { return Get("TransportModeDescription"); }
            }
            /// <summary>
            /// Gets the Transport Nationality
            /// </summary>
            public AdaptedPropertyDescriptor TransportNationality
            {
                get { return Get("TransportNationality"); }
            }
            /// <summary>
            /// gets the CustomsStatus
            /// </summary>
            public AdaptedPropertyDescriptor CustomsStatus
            {
                get { return Get("CustomsStatus"); }
            }
            /// <summary>
            /// gets the IsDeleted
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted
            {
                get { return Get("IsDeleted"); }
            }
            /// <summary>
            /// gets the DepStateID
            /// </summary>
            public AdaptedPropertyDescriptor DepStateID
            {
                get { return Get("DepStateID"); }
            }
            /// <summary>
            /// gets the CreatedBy
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy
            {
                get { return Get("CreatedBy"); }
            }
            /// <summary>
            /// gets the CreatedOn
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn
            {
                get { return Get("CreatedOn"); }
            }
            /// <summary>
            /// gets the ModifiedBy
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy
            {
                get { return Get("ModifiedBy"); }
            }
            /// <summary>
            /// gets the ModifiedOn
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            /// <summary>
            /// Built from typeof(ListDepView). Unlike the other classes here, the view type name
            /// does not end in ViewObject, so code that forms type names from descriptor names
            /// would not match this one.
            /// </summary>
            internal static ListDepViewPropertyDescriptor Instance = new ListDepViewPropertyDescriptor(typeof(ListDepView));
        }

        public partial class ListErtsInventoryViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Like the other Self accessors, this takes its key from a lambda over
            /// ListErtsInventoryViewObject, so renaming that member is caught at compile time.
            /// </summary>
            public AdaptedPropertyDescriptor Self
            {
                get { return Get(CYRETIX.Common.Utilities.GetMemberName<ListErtsInventoryViewObject>(x => x.Self)); }
            }
        }
    }
}
