/*
 * Exposes one static read-only property per entity, each returning the descriptor object of the
 * matching nested EntityPropertyDescriptors type. The entities covered run from job types and list
 * views through the Ncts, query, declaration, Erts and role entities. Each getter reads the nested
 * type's static Instance member when it is called and returns it unchanged, with no caching,
 * locking or null check of its own, so what a caller receives depends entirely on how each nested
 * type provides Instance. The properties are typed as the concrete nested descriptor, which lets a
 * caller use that descriptor's own members without a cast. The class is static and partial, so it
 * never has an instance, and every property name here must be unique across all declarations of
 * EntityPropertyDescriptors in the namespace.
 */
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        /// <summary>
        /// Every accessor below follows the same pattern: the property name is the nested type's
        /// name without its PropertyDescriptor suffix, and that type is written twice, once as the
        /// return type and once in the getter. Renaming a nested type means editing both places.
        /// Missing either one stops the build rather than silently binding to some other
        /// descriptor.
        /// </summary>
        public static EntityPropertyDescriptors.JobTypePropertyDescriptor JobType
        {
            // There is no backing field, so calling the getter twice reads Instance twice, and any
            // sameness of the two results comes from Instance rather than from here. Whatever
            // Instance yields, null included, reaches the caller unchanged, so a missing
            // descriptor surfaces at the caller's first member access and not at this line.
            get { return EntityPropertyDescriptors.JobTypePropertyDescriptor.Instance; }
        }

        /// <summary>
        /// ListAccountView through ListTextMessageView each return a distinct descriptor type, one
        /// per list view or view object. A descriptor obtained from one of them can be assigned to
        /// a variable of another's type only if the two nested types are related by inheritance or
        /// a conversion, because nothing in these getters relates them.
        /// </summary>
        public static EntityPropertyDescriptors.ListAccountViewPropertyDescriptor ListAccountView
        {
            get { return EntityPropertyDescriptors.ListAccountViewPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListAgentInventoryViewObjectPropertyDescriptor ListAgentInventoryViewObject
        {
            get { return EntityPropertyDescriptors.ListAgentInventoryViewObjectPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListConsolidationViewObjectPropertyDescriptor ListConsolidationViewObject
        {
            get { return EntityPropertyDescriptors.ListConsolidationViewObjectPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListDeclarationViewObjectPropertyDescriptor ListDeclarationViewObject
        {
            get { return EntityPropertyDescriptors.ListDeclarationViewObjectPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListDepViewPropertyDescriptor ListDepView
        {
            get { return EntityPropertyDescriptors.ListDepViewPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListErtsInventoryViewObjectPropertyDescriptor ListErtsInventoryViewObject
        {
            get { return EntityPropertyDescriptors.ListErtsInventoryViewObjectPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListJobHeaderViewObjectPropertyDescriptor ListJobHeaderViewObject
        {
            get { return EntityPropertyDescriptors.ListJobHeaderViewObjectPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListNctsMovementViewPropertyDescriptor ListNctsMovementView
        {
            get { return EntityPropertyDescriptors.ListNctsMovementViewPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListOfflineEntryPropertyDescriptor ListOfflineEntry
        {
            get { return EntityPropertyDescriptors.ListOfflineEntryPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListShipmentViewObjectPropertyDescriptor ListShipmentViewObject
        {
            get { return EntityPropertyDescriptors.ListShipmentViewObjectPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ListTextMessageViewPropertyDescriptor ListTextMessageView
        {
            get { return EntityPropertyDescriptors.ListTextMessageViewPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.LookupNctsAccountPropertyDescriptor LookupNctsAccount
        {
            get { return EntityPropertyDescriptors.LookupNctsAccountPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.MessageLogPropertyDescriptor MessageLog
        {
            get { return EntityPropertyDescriptors.MessageLogPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.MethodOfPaymentPropertyDescriptor MethodOfPayment
        {
            get { return EntityPropertyDescriptors.MethodOfPaymentPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// The PropertyDescriptor suffix on the nested types is what lets a property be named
        /// Module or Document. A C# class may not declare a property and a nested type with the
        /// same name, so dropping the suffix from any nested type would clash with its accessor.
        /// </summary>
        public static EntityPropertyDescriptors.ModulePropertyDescriptor Module
        {
            get { return EntityPropertyDescriptors.ModulePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.MovementGuaranteePropertyDescriptor MovementGuarantee
        {
            get { return EntityPropertyDescriptors.MovementGuaranteePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.MovementGuaranteeItemPropertyDescriptor MovementGuaranteeItem
        {
            get { return EntityPropertyDescriptors.MovementGuaranteeItemPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NavigationFolderPropertyDescriptor NavigationFolder
        {
            get { return EntityPropertyDescriptors.NavigationFolderPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NavigationFolderRoleTypePropertyDescriptor NavigationFolderRoleType
        {
            get { return EntityPropertyDescriptors.NavigationFolderRoleTypePropertyDescriptor.Instance; }
        }

        /// <summary>
        /// The accessors from here to NctsUnloadingRemarksSeal share the Ncts prefix. The grouping
        /// only helps reading, since the compiler binds each property by name and an accessor can
        /// be added anywhere in the class without changing how existing callers resolve.
        /// </summary>
        public static EntityPropertyDescriptors.NctsArrivalPropertyDescriptor NctsArrival
        {
            get { return EntityPropertyDescriptors.NctsArrivalPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsArrivalPartyPropertyDescriptor NctsArrivalParty
        {
            get { return EntityPropertyDescriptors.NctsArrivalPartyPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsControlIndicatorCodePropertyDescriptor NctsControlIndicatorCode
        {
            get { return EntityPropertyDescriptors.NctsControlIndicatorCodePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsControlRolePropertyDescriptor NctsControlRole
        {
            get { return EntityPropertyDescriptors.NctsControlRolePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsControlRoleSettingPropertyDescriptor NctsControlRoleSetting
        {
            get { return EntityPropertyDescriptors.NctsControlRoleSettingPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// This accessor is declared before NctsCountryGroup, although its name sorts after it.
        /// Declaration order of static properties has no effect here, because each getter is
        /// independent and runs only when it is named.
        /// </summary>
        public static EntityPropertyDescriptors.NctsCountryGroupCountryPropertyDescriptor NctsCountryGroupCountry
        {
            get { return EntityPropertyDescriptors.NctsCountryGroupCountryPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsCountryGroupPropertyDescriptor NctsCountryGroup
        {
            get { return EntityPropertyDescriptors.NctsCountryGroupPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationPropertyDescriptor NctsDeclaration
        {
            get { return EntityPropertyDescriptors.NctsDeclarationPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationExternalReferencePropertyDescriptor NctsDeclarationExternalReference
        {
            get { return EntityPropertyDescriptors.NctsDeclarationExternalReferencePropertyDescriptor.Instance; }
        }

        /// <summary>
        /// The declaration header and item descriptors come in parallel sets, Party and
        /// ResultsOfControl, with a separate nested type at each level. A header party descriptor
        /// is therefore a different compile-time type from an item party descriptor, and passing
        /// one where the other is expected fails to compile.
        /// </summary>
        public static EntityPropertyDescriptors.NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader
        {
            get { return EntityPropertyDescriptors.NctsDeclarationHeaderPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationHeaderPartyPropertyDescriptor NctsDeclarationHeaderParty
        {
            get { return EntityPropertyDescriptors.NctsDeclarationHeaderPartyPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationHeaderResultsOfControlPropertyDescriptor NctsDeclarationHeaderResultsOfControl
        {
            get { return EntityPropertyDescriptors.NctsDeclarationHeaderResultsOfControlPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor NctsDeclarationHeaderTransitCustomsOffice
        {
            get { return EntityPropertyDescriptors.NctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationItemContainerPropertyDescriptor NctsDeclarationItemContainer
        {
            get { return EntityPropertyDescriptors.NctsDeclarationItemContainerPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationItemPropertyDescriptor NctsDeclarationItem
        {
            get { return EntityPropertyDescriptors.NctsDeclarationItemPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationItemPartyPropertyDescriptor NctsDeclarationItemParty
        {
            get { return EntityPropertyDescriptors.NctsDeclarationItemPartyPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationItemResultsOfControlPropertyDescriptor NctsDeclarationItemResultsOfControl
        {
            get { return EntityPropertyDescriptors.NctsDeclarationItemResultsOfControlPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// This base descriptor is exposed exactly like the concrete party descriptors around it,
        /// and the getter checks nothing. Whether a caller may use it in place of
        /// NctsDeclarationHeaderParty or NctsDeclarationItemParty depends only on how those nested
        /// types are related, which these properties do not express.
        /// </summary>
        public static EntityPropertyDescriptors.NctsDeclarationPartyBasePropertyDescriptor NctsDeclarationPartyBase
        {
            get { return EntityPropertyDescriptors.NctsDeclarationPartyBasePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationSealPropertyDescriptor NctsDeclarationSeal
        {
            get { return EntityPropertyDescriptors.NctsDeclarationSealPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationStatusPropertyDescriptor NctsDeclarationStatus
        {
            get { return EntityPropertyDescriptors.NctsDeclarationStatusPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDeclarationTypePropertyDescriptor NctsDeclarationType
        {
            get { return EntityPropertyDescriptors.NctsDeclarationTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsDocumentPropertyDescriptor NctsDocument
        {
            get { return EntityPropertyDescriptors.NctsDocumentPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsErrorCodePropertyDescriptor NctsErrorCode
        {
            get { return EntityPropertyDescriptors.NctsErrorCodePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsErrorDataItemCodePropertyDescriptor NctsErrorDataItemCode
        {
            get { return EntityPropertyDescriptors.NctsErrorDataItemCodePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsErrorDetailPropertyDescriptor NctsErrorDetail
        {
            get { return EntityPropertyDescriptors.NctsErrorDetailPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsErrorResponsePropertyDescriptor NctsErrorResponse
        {
            get { return EntityPropertyDescriptors.NctsErrorResponsePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsEventPropertyDescriptor NctsEvent
        {
            get { return EntityPropertyDescriptors.NctsEventPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsFallBackPropertyDescriptor NctsFallBack
        {
            get { return EntityPropertyDescriptors.NctsFallBackPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsGuaranteeTypePropertyDescriptor NctsGuaranteeType
        {
            get { return EntityPropertyDescriptors.NctsGuaranteeTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsIncidentPropertyDescriptor NctsIncident
        {
            get { return EntityPropertyDescriptors.NctsIncidentPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsIncidentSealPropertyDescriptor NctsIncidentSeal
        {
            get { return EntityPropertyDescriptors.NctsIncidentSealPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsItineraryPropertyDescriptor NctsItinerary
        {
            get { return EntityPropertyDescriptors.NctsItineraryPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsMovementPropertyDescriptor NctsMovement
        {
            get { return EntityPropertyDescriptors.NctsMovementPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsPackagePropertyDescriptor NctsPackage
        {
            get { return EntityPropertyDescriptors.NctsPackagePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsPartyPropertyDescriptor NctsParty
        {
            get { return EntityPropertyDescriptors.NctsPartyPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsPartyTypePropertyDescriptor NctsPartyType
        {
            get { return EntityPropertyDescriptors.NctsPartyTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsPreviousDocumentPropertyDescriptor NctsPreviousDocument
        {
            get { return EntityPropertyDescriptors.NctsPreviousDocumentPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsPreviousDocumentTypePropertyDescriptor NctsPreviousDocumentType
        {
            get { return EntityPropertyDescriptors.NctsPreviousDocumentTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsProducedDocumentCodePropertyDescriptor NctsProducedDocumentCode
        {
            get { return EntityPropertyDescriptors.NctsProducedDocumentCodePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsProfilePropertyDescriptor NctsProfile
        {
            get { return EntityPropertyDescriptors.NctsProfilePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsProfileGuaranteePropertyDescriptor NctsProfileGuarantee
        {
            get { return EntityPropertyDescriptors.NctsProfileGuaranteePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsResultsOfControlPropertyDescriptor NctsResultsOfControl
        {
            get { return EntityPropertyDescriptors.NctsResultsOfControlPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsRolePropertyDescriptor NctsRole
        {
            get { return EntityPropertyDescriptors.NctsRolePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsRoleProfilePropertyDescriptor NctsRoleProfile
        {
            get { return EntityPropertyDescriptors.NctsRoleProfilePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsRuleConditionPropertyDescriptor NctsRuleCondition
        {
            get { return EntityPropertyDescriptors.NctsRuleConditionPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsShipmentConsignmentPropertyDescriptor NctsShipmentConsignment
        {
            get { return EntityPropertyDescriptors.NctsShipmentConsignmentPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsStatusPropertyDescriptor NctsStatus
        {
            get { return EntityPropertyDescriptors.NctsStatusPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsTranshipmentContainerPropertyDescriptor NctsTranshipmentContainer
        {
            get { return EntityPropertyDescriptors.NctsTranshipmentContainerPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsTranshipmentPropertyDescriptor NctsTranshipment
        {
            get { return EntityPropertyDescriptors.NctsTranshipmentPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnassignedConsolidationRecordPropertyDescriptor NctsUnassignedConsolidationRecord
        {
            get { return EntityPropertyDescriptors.NctsUnassignedConsolidationRecordPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnassignedShipmentRecordPropertyDescriptor NctsUnassignedShipmentRecord
        {
            get { return EntityPropertyDescriptors.NctsUnassignedShipmentRecordPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksDiscrepancyPropertyDescriptor NctsUnloadingRemarksDiscrepancy
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksDiscrepancyPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksHeaderPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksItemContainerPropertyDescriptor NctsUnloadingRemarksItemContainer
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksItemContainerPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksItemPropertyDescriptor NctsUnloadingRemarksItem
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksItemPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor NctsUnloadingRemarksItemResultsOfControl
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksPackagePropertyDescriptor NctsUnloadingRemarksPackage
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksPackagePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksProducedDocumentPropertyDescriptor NctsUnloadingRemarksProducedDocument
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksProducedDocumentPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// The name uses singular Result, while NctsUnloadingRemarksItemResultsOfControl and
        /// NctsResultsOfControl use plural Results. These are distinct accessors with distinct
        /// return types, so picking the wrong one shows up as a type mismatch at the caller.
        /// </summary>
        public static EntityPropertyDescriptors.NctsUnloadingRemarksResultOfControlPropertyDescriptor NctsUnloadingRemarksResultOfControl
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksResultOfControlPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.NctsUnloadingRemarksSealPropertyDescriptor NctsUnloadingRemarksSeal
        {
            get { return EntityPropertyDescriptors.NctsUnloadingRemarksSealPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// The general, non-Ncts entities continue from here. They are exposed in the same
        /// single-line form, with the property name matching the nested type name minus its suffix.
        /// </summary>
        public static EntityPropertyDescriptors.OceanCarrierPropertyDescriptor OceanCarrier
        {
            get { return EntityPropertyDescriptors.OceanCarrierPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.OfflineImportPropertyDescriptor OfflineImport
        {
            get { return EntityPropertyDescriptors.OfflineImportPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.OrganisationPropertyDescriptor Organisation
        {
            get { return EntityPropertyDescriptors.OrganisationPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.PackageKindPropertyDescriptor PackageKind
        {
            get { return EntityPropertyDescriptors.PackageKindPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.PartyTypePropertyDescriptor PartyType
        {
            get { return EntityPropertyDescriptors.PartyTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.PreferenceCodePropertyDescriptor PreferenceCode
        {
            get { return EntityPropertyDescriptors.PreferenceCodePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor PreviousDocumentClass
        {
            get { return EntityPropertyDescriptors.PreviousDocumentClassPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor PreviousDocumentType
        {
            get { return EntityPropertyDescriptors.PreviousDocumentTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.PrivilegeActionPropertyDescriptor PrivilegeAction
        {
            get { return EntityPropertyDescriptors.PrivilegeActionPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.PrivilegePropertyDescriptor Privilege
        {
            get { return EntityPropertyDescriptors.PrivilegePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ProcedureTypePropertyDescriptor ProcedureType
        {
            get { return EntityPropertyDescriptors.ProcedureTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ProhibitionIndicatorPropertyDescriptor ProhibitionIndicator
        {
            get { return EntityPropertyDescriptors.ProhibitionIndicatorPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// Two of the five Query accessors, QueryDefinitionQueryRepository and
        /// QueryRepositoryQueryOperator, have names that join two entity names. Each still has its
        /// own nested descriptor type and is read exactly like the single-entity accessors, through
        /// its Instance member.
        /// </summary>
        public static EntityPropertyDescriptors.QueryDefinitionPropertyDescriptor QueryDefinition
        {
            get { return EntityPropertyDescriptors.QueryDefinitionPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.QueryDefinitionQueryRepositoryPropertyDescriptor QueryDefinitionQueryRepository
        {
            get { return EntityPropertyDescriptors.QueryDefinitionQueryRepositoryPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.QueryOperatorPropertyDescriptor QueryOperator
        {
            get { return EntityPropertyDescriptors.QueryOperatorPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.QueryRepositoryPropertyDescriptor QueryRepository
        {
            get { return EntityPropertyDescriptors.QueryRepositoryPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.QueryRepositoryQueryOperatorPropertyDescriptor QueryRepositoryQueryOperator
        {
            get { return EntityPropertyDescriptors.QueryRepositoryQueryOperatorPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// The listing starts again at D here. Because the compiler resolves these properties by
        /// name, their position in the file makes no difference to callers or to one another.
        /// </summary>
        public static EntityPropertyDescriptors.DeclarantPartyPropertyDescriptor DeclarantParty
        {
            get { return EntityPropertyDescriptors.DeclarantPartyPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DeclarationItemAiStatementPropertyDescriptor DeclarationItemAiStatement
        {
            get { return EntityPropertyDescriptors.DeclarationItemAiStatementPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DeclarationItemDocumentPropertyDescriptor DeclarationItemDocument
        {
            get { return EntityPropertyDescriptors.DeclarationItemDocumentPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DeclarationItemFecFailurePropertyDescriptor DeclarationItemFecFailure
        {
            get { return EntityPropertyDescriptors.DeclarationItemFecFailurePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DeclarationItemResponseTaxlineResponsePropertyDescriptor DeclarationItemResponseTaxlineResponse
        {
            get { return EntityPropertyDescriptors.DeclarationItemResponseTaxlineResponsePropertyDescriptor.Instance; }
        }

        /// <summary>
        /// This accessor is separate from NctsDeclarationPartyBase. The two return different nested
        /// types, and nothing in these getters maps one onto the other, so code written against one
        /// will not accept the other without a relationship defined on the types themselves.
        /// </summary>
        public static EntityPropertyDescriptors.DeclarationPartyBasePropertyDescriptor DeclarationPartyBase
        {
            get { return EntityPropertyDescriptors.DeclarationPartyBasePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor DeclarationStatus
        {
            get { return EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DepRolePropertyDescriptor DepRole
        {
            get { return EntityPropertyDescriptors.DepRolePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DepRoleSettingPropertyDescriptor DepRoleSetting
        {
            get { return EntityPropertyDescriptors.DepRoleSettingPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DocumentPropertyDescriptor Document
        {
            get { return EntityPropertyDescriptors.DocumentPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.DocumentStatusPropertyDescriptor DocumentStatus
        {
            get { return EntityPropertyDescriptors.DocumentStatusPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.EdiErrorCodePropertyDescriptor EdiErrorCode
        {
            get { return EntityPropertyDescriptors.EdiErrorCodePropertyDescriptor.Instance; }
        }

        /// <summary>
        /// The Erts accessors from here to ErtsWarehouseLocation each resolve to their own nested
        /// descriptor type. As with the other groups, the shared prefix brings no shared state:
        /// every getter touches only its own type's Instance.
        /// </summary>
        public static EntityPropertyDescriptors.ErtsDeliveryPropertyDescriptor ErtsDelivery
        {
            get { return EntityPropertyDescriptors.ErtsDeliveryPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsInventoryReceiptPropertyDescriptor ErtsInventoryReceipt
        {
            get { return EntityPropertyDescriptors.ErtsInventoryReceiptPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsInventoryReleasePropertyDescriptor ErtsInventoryRelease
        {
            get { return EntityPropertyDescriptors.ErtsInventoryReleasePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor ErtsInventoryStatus
        {
            get { return EntityPropertyDescriptors.ErtsInventoryStatusPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsProofOfDeliveryPropertyDescriptor ErtsProofOfDelivery
        {
            get { return EntityPropertyDescriptors.ErtsProofOfDeliveryPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsReceiptPropertyDescriptor ErtsReceipt
        {
            get { return EntityPropertyDescriptors.ErtsReceiptPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsReleaseNotePropertyDescriptor ErtsReleaseNote
        {
            get { return EntityPropertyDescriptors.ErtsReleaseNotePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsRolePropertyDescriptor ErtsRole
        {
            get { return EntityPropertyDescriptors.ErtsRolePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ErtsWarehouseLocationPropertyDescriptor ErtsWarehouseLocation
        {
            get { return EntityPropertyDescriptors.ErtsWarehouseLocationPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// ExportAir, ExportOcean, ImportAir and ImportOcean each have three accessors, Role,
        /// RoleBadge and RoleSetting, making twelve in total. Each returns its own nested type, so
        /// choosing a descriptor fixes at compile time which of the four families it describes, and
        /// nothing here selects one from runtime values.
        /// </summary>
        public static EntityPropertyDescriptors.ExportAirRoleBadgePropertyDescriptor ExportAirRoleBadge
        {
            get { return EntityPropertyDescriptors.ExportAirRoleBadgePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ExportAirRolePropertyDescriptor ExportAirRole
        {
            get { return EntityPropertyDescriptors.ExportAirRolePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor ExportAirRoleSetting
        {
            get { return EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ExportOceanRoleBadgePropertyDescriptor ExportOceanRoleBadge
        {
            get { return EntityPropertyDescriptors.ExportOceanRoleBadgePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor ExportOceanRole
        {
            get { return EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor ExportOceanRoleSetting
        {
            get { return EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// FecFailure, FecInstruction and FecInstructionDeclarationType are three separate
        /// descriptors. DeclarationItemFecFailure, declared earlier, also has its own distinct
        /// type, so it is not interchangeable with FecFailure through these accessors.
        /// </summary>
        public static EntityPropertyDescriptors.FecFailurePropertyDescriptor FecFailure
        {
            get { return EntityPropertyDescriptors.FecFailurePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.FecInstructionPropertyDescriptor FecInstruction
        {
            get { return EntityPropertyDescriptors.FecInstructionPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.FecInstructionDeclarationTypePropertyDescriptor FecInstructionDeclarationType
        {
            get { return EntityPropertyDescriptors.FecInstructionDeclarationTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.GoodsLocationPropertyDescriptor GoodsLocation
        {
            get { return EntityPropertyDescriptors.GoodsLocationPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.IdentificationReferenceTypePropertyDescriptor IdentificationReferenceType
        {
            get { return EntityPropertyDescriptors.IdentificationReferenceTypePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ImportAirRoleBadgePropertyDescriptor ImportAirRoleBadge
        {
            get { return EntityPropertyDescriptors.ImportAirRoleBadgePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ImportAirRolePropertyDescriptor ImportAirRole
        {
            get { return EntityPropertyDescriptors.ImportAirRolePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor ImportAirRoleSetting
        {
            get { return EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor.Instance; }
        }

        /// <summary>
        /// This accessor sits among the role triads only by declaration position. It belongs to
        /// none of them and returns its own nested descriptor type.
        /// </summary>
        public static EntityPropertyDescriptors.ImportExportIndicatorPropertyDescriptor ImportExportIndicator
        {
            get { return EntityPropertyDescriptors.ImportExportIndicatorPropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ImportOceanRoleBadgePropertyDescriptor ImportOceanRoleBadge
        {
            get { return EntityPropertyDescriptors.ImportOceanRoleBadgePropertyDescriptor.Instance; }
        }

        public static EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor ImportOceanRole
        {
            get { return EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor.Instance; }
        }

        /// <summary>
        /// This is the last accessor. Like every getter here, it writes no state of its own, so
        /// calls need no particular order relative to one another or to the other accessors, and
        /// the first use of any descriptor can happen from anywhere in the program.
        /// </summary>
        public static EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor ImportOceanRoleSetting
        {
            get { return EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor.Instance; }
        }

    }

}
