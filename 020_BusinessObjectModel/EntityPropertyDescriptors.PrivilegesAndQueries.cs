/*
 * Declares one descriptor class per entity. Each getter hands out a descriptor for one property of
 * that entity by passing a fixed name string to the inherited Get or Get<T>. Each class has a
 * static Instance built from the entity's Type, and a caller starts a property chain there. A
 * getter that returns a typed descriptor lets the caller step into a related entity and keep
 * going. A getter that returns a plain AdaptedPropertyDescriptor ends the chain at that name. The
 * public constructors that take a parent descriptor and a path build a descriptor that sits as a
 * step under another one.
 */
using System;
using System.Runtime.CompilerServices;

using FensaFen.Util;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    public static partial class EntityPropertyDescriptors {
        #region PreviousDocumentClassPropertyDescriptor
        public partial class PreviousDocumentClassPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            /// <summary>
            /// Root descriptor for PreviousDocumentClass, built from the entity's Type rather than
            /// from a parent and a path. A chain such as Instance.PreviousDocument followed by a
            /// member of that descriptor begins here.
            /// </summary>
            internal static PreviousDocumentClassPropertyDescriptor Instance = new PreviousDocumentClassPropertyDescriptor(typeof(PreviousDocumentClass));

            /// <summary>
            /// Every getter forwards a fixed string to Get, so the string decides which property is
            /// described, not the C# member name. Renaming a getter leaves the lookup unchanged,
            /// while editing its string changes it.
            /// </summary>
            public AdaptedPropertyDescriptor PreviousDocumentClassID {
                get { return Get("PreviousDocumentClassID"); }
            }
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            /// <summary>
            /// The member is named Description_ but it looks up "Description". Name_ and
            /// DisplayName_ below split the same way, so keep the string without the underscore
            /// when editing these.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            /// <summary>
            /// Get&lt;T&gt; returns the related entity's own descriptor type, so its getters can be
            /// chained straight on. For example, PreviousDocument passes the name PreviousDocument,
            /// and a getter on the result passes the next name.
            /// </summary>
            public PreviousDocumentPropertyDescriptor PreviousDocument {
                get { return Get<PreviousDocumentPropertyDescriptor>("PreviousDocument"); }
            }
        }
        #endregion

        #region PreviousDocumentTypePropertyDescriptor
        /// <summary>
        /// Same layout as PreviousDocumentClassPropertyDescriptor: a Type-rooted Instance, a public
        /// parent-and-path constructor for use as a nested step, and getters that forward names.
        /// </summary>
        public class PreviousDocumentTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static PreviousDocumentTypePropertyDescriptor Instance = new PreviousDocumentTypePropertyDescriptor(typeof(PreviousDocumentType));

            /// <summary>
            /// Builds this descriptor as a step under pParentDescriptor at pPropertyPath. The body
            /// is empty, so all work is left to the base constructor.
            /// </summary>
            public PreviousDocumentTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            /// <summary>
            /// Protected, so outside code reaches the Type-rooted form only through Instance, while
            /// derived descriptors can still call it.
            /// </summary>
            protected PreviousDocumentTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor PreviousDocumentTypeID {
                get { return Get("PreviousDocumentTypeID"); }
            }
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            /// <summary>
            /// Typed the same way as PreviousDocument on PreviousDocumentClassPropertyDescriptor,
            /// so both classes lead to the same descriptor type under the same name.
            /// </summary>
            public PreviousDocumentPropertyDescriptor PreviousDocument {
                get { return Get<PreviousDocumentPropertyDescriptor>("PreviousDocument"); }
            }
        }
        #endregion

        #region PrivilegeActionPropertyDescriptor
        /// <summary>
        /// Descriptor for PrivilegeAction. It has a typed step back to its Privilege and plain
        /// getters for its scalar properties.
        /// </summary>
        public class PrivilegeActionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static PrivilegeActionPropertyDescriptor Instance = new PrivilegeActionPropertyDescriptor(typeof(PrivilegeAction));

            public PrivilegeActionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected PrivilegeActionPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor PrivilegeActionID {
                get { return Get("PrivilegeActionID"); }
            }
            /// <summary>
            /// PrivilegeKey also appears on PrivilegePropertyDescriptor. Each getter looks the name
            /// up within its own descriptor, so the two are reached from different roots even
            /// though the string is the same.
            /// </summary>
            public AdaptedPropertyDescriptor PrivilegeKey {
                get { return Get("PrivilegeKey"); }
            }
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }
            public AdaptedPropertyDescriptor PrivilegeActionKey {
                get { return Get("PrivilegeActionKey"); }
            }
            /// <summary>
            /// Typed, so PrivilegeAction → Privilege → RoleType can be chained. The reverse
            /// direction, Privilege → PrivilegeActions, returns a plain descriptor and stops there.
            /// </summary>
            public PrivilegePropertyDescriptor Privilege {
                get { return Get<PrivilegePropertyDescriptor>("Privilege"); }
            }
        }
        #endregion

        #region PrivilegePropertyDescriptor
        /// <summary>
        /// Descriptor for Privilege. It exposes its role type both as a key and as a typed step,
        /// and its actions only as a plain descriptor.
        /// </summary>
        public class PrivilegePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static PrivilegePropertyDescriptor Instance = new PrivilegePropertyDescriptor(typeof(Privilege));

            /// <summary>
            /// Public so that typed getters elsewhere, such as
            /// PrivilegeActionPropertyDescriptor.Privilege, can produce this type as a nested step.
            /// </summary>
            public PrivilegePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected PrivilegePropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor PrivilegeID {
                get { return Get("PrivilegeID"); }
            }
            /// <summary>
            /// RoleTypeID gives a plain descriptor of the key, while RoleType below gives a typed
            /// descriptor to navigate into. The two sit side by side and use different name
            /// strings.
            /// </summary>
            public AdaptedPropertyDescriptor RoleTypeID {
                get { return Get("RoleTypeID"); }
            }
            public AdaptedPropertyDescriptor PrivilegeName {
                get { return Get("PrivilegeName"); }
            }
            public AdaptedPropertyDescriptor PrivilegeType {
                get { return Get("PrivilegeType"); }
            }
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            public AdaptedPropertyDescriptor PrivilegeKey {
                get { return Get("PrivilegeKey"); }
            }
            /// <summary>
            /// AccessRights is also exposed on DepRolePropertyDescriptor under the same string.
            /// Each is looked up on its own root.
            /// </summary>
            public AdaptedPropertyDescriptor AccessRights {
                get { return Get("AccessRights"); }
            }
            public RoleTypePropertyDescriptor RoleType {
                get { return Get<RoleTypePropertyDescriptor>("RoleType"); }
            }
            /// <summary>
            /// Returned untyped through Get, so PrivilegeAction members can't be chained from here.
            /// A caller that needs them starts from PrivilegeActionPropertyDescriptor.Instance
            /// instead.
            /// </summary>
            public AdaptedPropertyDescriptor PrivilegeActions {
                get { return Get("PrivilegeActions"); }
            }
        }
        #endregion

        #region ProcedureTypePropertyDescriptor
        /// <summary>
        /// Descriptor for ProcedureType: a key, a description and one plain navigation name.
        /// </summary>
        public class ProcedureTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static ProcedureTypePropertyDescriptor Instance = new ProcedureTypePropertyDescriptor(typeof(ProcedureType));

            public ProcedureTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected ProcedureTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor ProcedureTypeID {
                get { return Get("ProcedureTypeID"); }
            }
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            /// <summary>
            /// NctsDeclarationHeaders comes back as a plain descriptor, so a chain through this
            /// name ends here.
            /// </summary>
            public AdaptedPropertyDescriptor NctsDeclarationHeaders {
                get { return Get("NctsDeclarationHeaders"); }
            }
        }
        #endregion

        #region ProhibitionIndicatorPropertyDescriptor
        /// <summary>
        /// Descriptor for ProhibitionIndicator. It has no typed getters, so every chain from it
        /// ends after one step.
        /// </summary>
        public class ProhibitionIndicatorPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static ProhibitionIndicatorPropertyDescriptor Instance = new ProhibitionIndicatorPropertyDescriptor(typeof(ProhibitionIndicator));

            public ProhibitionIndicatorPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected ProhibitionIndicatorPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor ProhibitionIndicatorID {
                get { return Get("ProhibitionIndicatorID"); }
            }
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            /// <summary>
            /// Cpcs and Cpcs_1 are two distinct names. Here the "_1" is part of the looked-up
            /// string, unlike Description_ and Name_, where the underscore is dropped. The two
            /// getters must not be merged or renamed to one string.
            /// </summary>
            public AdaptedPropertyDescriptor Cpcs {
                get { return Get("Cpcs"); }
            }
            public AdaptedPropertyDescriptor Cpcs_1 {
                get { return Get("Cpcs_1"); }
            }
        }
        #endregion

        #region QueryDefinitionPropertyDescriptor
        /// <summary>
        /// Descriptor for QueryDefinition. Its link to repositories is reachable only as a plain
        /// descriptor.
        /// </summary>
        public class QueryDefinitionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static QueryDefinitionPropertyDescriptor Instance = new QueryDefinitionPropertyDescriptor(typeof(QueryDefinition));

            public QueryDefinitionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected QueryDefinitionPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor QueryDefinitionID {
                get { return Get("QueryDefinitionID"); }
            }
            public AdaptedPropertyDescriptor DefinitionName {
                get { return Get("DefinitionName"); }
            }
            /// <summary>
            /// The same string "QueryDefinitionQueryRepositories" is used on
            /// QueryRepositoryPropertyDescriptor, so both ends of the link expose it under one
            /// name.
            /// </summary>
            public AdaptedPropertyDescriptor QueryDefinitionQueryRepositories {
                get { return Get("QueryDefinitionQueryRepositories"); }
            }
        }
        #endregion

        #region QueryDefinitionQueryRepositoryPropertyDescriptor
        /// <summary>
        /// Descriptor for the link entity between a query definition and a query repository. It
        /// offers both key getters and a typed getter for each side.
        /// </summary>
        public class QueryDefinitionQueryRepositoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static QueryDefinitionQueryRepositoryPropertyDescriptor Instance = new QueryDefinitionQueryRepositoryPropertyDescriptor(typeof(QueryDefinitionQueryRepository));

            public QueryDefinitionQueryRepositoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected QueryDefinitionQueryRepositoryPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor QueryDefinitionQueryRepositoryID {
                get { return Get("QueryDefinitionQueryRepositoryID"); }
            }
            public AdaptedPropertyDescriptor QueryDefinitionID {
                get { return Get("QueryDefinitionID"); }
            }
            public AdaptedPropertyDescriptor QueryRepositoryID {
                get { return Get("QueryRepositoryID"); }
            }
            /// <summary>
            /// FieldName is the only property here that is neither a key nor a navigation step.
            /// </summary>
            public AdaptedPropertyDescriptor FieldName {
                get { return Get("FieldName"); }
            }
            /// <summary>
            /// From Instance, QueryDefinition then DefinitionName, or QueryRepository then
            /// DisplayName_, each pass one name per step. The second chain passes "QueryRepository"
            /// and then "DisplayName".
            /// </summary>
            public QueryDefinitionPropertyDescriptor QueryDefinition {
                get { return Get<QueryDefinitionPropertyDescriptor>("QueryDefinition"); }
            }
            public QueryRepositoryPropertyDescriptor QueryRepository {
                get { return Get<QueryRepositoryPropertyDescriptor>("QueryRepository"); }
            }
        }
        #endregion

        #region QueryOperatorPropertyDescriptor
        /// <summary>
        /// Descriptor for QueryOperator. Its only navigation name returns a plain descriptor.
        /// </summary>
        public class QueryOperatorPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static QueryOperatorPropertyDescriptor Instance = new QueryOperatorPropertyDescriptor(typeof(QueryOperator));

            public QueryOperatorPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected QueryOperatorPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor QueryOperatorID {
                get { return Get("QueryOperatorID"); }
            }
            public AdaptedPropertyDescriptor OperatorName {
                get { return Get("OperatorName"); }
            }
            /// <summary>
            /// Same string as on QueryRepositoryPropertyDescriptor, so the link to repositories is
            /// reached under one name from either side.
            /// </summary>
            public AdaptedPropertyDescriptor QueryRepositoryQueryOperators {
                get { return Get("QueryRepositoryQueryOperators"); }
            }
        }
        #endregion

        #region QueryRepositoryPropertyDescriptor
        /// <summary>
        /// Descriptor for QueryRepository. Both of its link names are plain, so chains toward
        /// definitions or operators start from the link descriptors' Instance.
        /// </summary>
        public class QueryRepositoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static QueryRepositoryPropertyDescriptor Instance = new QueryRepositoryPropertyDescriptor(typeof(QueryRepository));

            public QueryRepositoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected QueryRepositoryPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor QueryRepositoryID {
                get { return Get("QueryRepositoryID"); }
            }
            /// <summary>
            /// Member DisplayName_ looks up "DisplayName", without the underscore.
            /// </summary>
            public AdaptedPropertyDescriptor DisplayName_ {
                get { return Get("DisplayName"); }
            }
            public AdaptedPropertyDescriptor QueryDefinitionQueryRepositories {
                get { return Get("QueryDefinitionQueryRepositories"); }
            }
            public AdaptedPropertyDescriptor QueryRepositoryQueryOperators {
                get { return Get("QueryRepositoryQueryOperators"); }
            }
        }
        #endregion

        #region QueryRepositoryQueryOperatorPropertyDescriptor
        /// <summary>
        /// Descriptor for the link between a query repository and a query operator, laid out like
        /// QueryDefinitionQueryRepositoryPropertyDescriptor: two keys plus a typed step to each
        /// side.
        /// </summary>
        public class QueryRepositoryQueryOperatorPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static QueryRepositoryQueryOperatorPropertyDescriptor Instance = new QueryRepositoryQueryOperatorPropertyDescriptor(typeof(QueryRepositoryQueryOperator));

            public QueryRepositoryQueryOperatorPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected QueryRepositoryQueryOperatorPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor QueryRepositoryQueryOperatorID {
                get { return Get("QueryRepositoryQueryOperatorID"); }
            }
            public AdaptedPropertyDescriptor QueryRepositoryID {
                get { return Get("QueryRepositoryID"); }
            }
            public AdaptedPropertyDescriptor QueryOperatorID {
                get { return Get("QueryOperatorID"); }
            }
            /// <summary>
            /// Typed steps to both sides, e.g. QueryOperator then OperatorName, or QueryRepository
            /// then QueryRepositoryID.
            /// </summary>
            public QueryOperatorPropertyDescriptor QueryOperator {
                get { return Get<QueryOperatorPropertyDescriptor>("QueryOperator"); }
            }
            public QueryRepositoryPropertyDescriptor QueryRepository {
                get { return Get<QueryRepositoryPropertyDescriptor>("QueryRepository"); }
            }
        }
        #endregion

        #region DeclarantPartyPropertyDescriptor
        /// <summary>
        /// Derives from DeclarationPartyBasePropertyDescriptor rather than the common base, so its
        /// constructors pass through that class's protected constructors. Every property getter it
        /// offers is declared in this class.
        /// </summary>
        public class DeclarantPartyPropertyDescriptor : DeclarationPartyBasePropertyDescriptor {
            /// <summary>
            /// This static field hides the Instance of DeclarationPartyBasePropertyDescriptor.
            /// DeclarantPartyPropertyDescriptor.Instance is therefore rooted at DeclarantParty,
            /// while the base name still refers to the DeclarationPartyBase root.
            /// </summary>
            internal static DeclarantPartyPropertyDescriptor Instance = new DeclarantPartyPropertyDescriptor(typeof(DeclarantParty));

            /// <summary>
            /// Public here even though the base's parent-and-path constructor is protected. A
            /// nested step of this type can be created from outside; one of the base type cannot.
            /// </summary>
            public DeclarantPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DeclarantPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor PartyID {
                get { return Get("PartyID"); }
            }
            public AdaptedPropertyDescriptor PartyTypeID {
                get { return Get("PartyTypeID"); }
            }
            /// <summary>
            /// AccountID, CountryID and PartyTypeID each pair with a typed getter further down. Use
            /// the ID getters for the key and the typed ones to navigate.
            /// </summary>
            public AdaptedPropertyDescriptor AccountID {
                get { return Get("AccountID"); }
            }
            public AdaptedPropertyDescriptor TradersIdentityNumber {
                get { return Get("TradersIdentityNumber"); }
            }
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }
            public AdaptedPropertyDescriptor ShortCode {
                get { return Get("ShortCode"); }
            }
            public AdaptedPropertyDescriptor Street {
                get { return Get("Street"); }
            }
            public AdaptedPropertyDescriptor City {
                get { return Get("City"); }
            }
            public AdaptedPropertyDescriptor PostCode {
                get { return Get("PostCode"); }
            }
            public AdaptedPropertyDescriptor CountryID {
                get { return Get("CountryID"); }
            }
            /// <summary>
            /// RowVersion is exposed as a plain descriptor like any other scalar; nothing here
            /// treats it differently.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            /// <summary>
            /// Country, PartyType and Account each return their entity's descriptor type, so chains
            /// such as Country followed by a member of CountryPropertyDescriptor are possible.
            /// </summary>
            public CountryPropertyDescriptor Country {
                get { return Get<CountryPropertyDescriptor>("Country"); }
            }
            public PartyTypePropertyDescriptor PartyType {
                get { return Get<PartyTypePropertyDescriptor>("PartyType"); }
            }
            public AccountPropertyDescriptor Account {
                get { return Get<AccountPropertyDescriptor>("Account"); }
            }
            /// <summary>
            /// SadHeaderParty and DeclarationItemParty are typed steps with no matching ID getter
            /// in this class.
            /// </summary>
            public SadHeaderPartyPropertyDescriptor SadHeaderParty {
                get { return Get<SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); }
            }
            public DeclarationItemPartyPropertyDescriptor DeclarationItemParty {
                get { return Get<DeclarationItemPartyPropertyDescriptor>("DeclarationItemParty"); }
            }
        }
        #endregion

        #region DeclarationItemAiStatementPropertyDescriptor
        /// <summary>
        /// Descriptor for the link between a declaration item and an AI statement: two keys, a flag
        /// and a typed step to each side.
        /// </summary>
        public class DeclarationItemAiStatementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static DeclarationItemAiStatementPropertyDescriptor Instance = new DeclarationItemAiStatementPropertyDescriptor(typeof(DeclarationItemAiStatement));

            public DeclarationItemAiStatementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DeclarationItemAiStatementPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor ItemAiStatementID {
                get { return Get("ItemAiStatementID"); }
            }
            public AdaptedPropertyDescriptor ItemID {
                get { return Get("ItemID"); }
            }
            public AdaptedPropertyDescriptor AiStatementID {
                get { return Get("AiStatementID"); }
            }
            /// <summary>
            /// IsDeleted is exposed on this link and on the document and FEC failure links, but not
            /// on DeclarationItemResponseTaxlineResponsePropertyDescriptor.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted {
                get { return Get("IsDeleted"); }
            }
            /// <summary>
            /// The string "AIStatement" differs in capitalisation from the key's "AiStatementID".
            /// Copy each string exactly when adding or changing getters.
            /// </summary>
            public AIStatementPropertyDescriptor AIStatement {
                get { return Get<AIStatementPropertyDescriptor>("AIStatement"); }
            }
            public DeclarationItemPropertyDescriptor DeclarationItem {
                get { return Get<DeclarationItemPropertyDescriptor>("DeclarationItem"); }
            }
        }
        #endregion

        #region DeclarationItemDocumentPropertyDescriptor
        /// <summary>
        /// Descriptor for the link between a declaration item and a document, laid out the same as
        /// the AI statement link.
        /// </summary>
        public class DeclarationItemDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static DeclarationItemDocumentPropertyDescriptor Instance = new DeclarationItemDocumentPropertyDescriptor(typeof(DeclarationItemDocument));

            public DeclarationItemDocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DeclarationItemDocumentPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor ItemDocumentID {
                get { return Get("ItemDocumentID"); }
            }
            public AdaptedPropertyDescriptor ItemID {
                get { return Get("ItemID"); }
            }
            public AdaptedPropertyDescriptor DocumentID {
                get { return Get("DocumentID"); }
            }
            public AdaptedPropertyDescriptor IsDeleted {
                get { return Get("IsDeleted"); }
            }
            public DocumentPropertyDescriptor Document {
                get { return Get<DocumentPropertyDescriptor>("Document"); }
            }
            public DeclarationItemPropertyDescriptor DeclarationItem {
                get { return Get<DeclarationItemPropertyDescriptor>("DeclarationItem"); }
            }
        }
        #endregion

        #region DeclarationItemFecFailurePropertyDescriptor
        /// <summary>
        /// Descriptor for the link between a declaration item and an FEC failure, laid out the same
        /// as the AI statement link.
        /// </summary>
        public class DeclarationItemFecFailurePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static DeclarationItemFecFailurePropertyDescriptor Instance = new DeclarationItemFecFailurePropertyDescriptor(typeof(DeclarationItemFecFailure));

            public DeclarationItemFecFailurePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DeclarationItemFecFailurePropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor ItemFecFailureID {
                get { return Get("ItemFecFailureID"); }
            }
            public AdaptedPropertyDescriptor ItemID {
                get { return Get("ItemID"); }
            }
            public AdaptedPropertyDescriptor FecFailureID {
                get { return Get("FecFailureID"); }
            }
            public AdaptedPropertyDescriptor IsDeleted {
                get { return Get("IsDeleted"); }
            }
            public FecFailurePropertyDescriptor FecFailure {
                get { return Get<FecFailurePropertyDescriptor>("FecFailure"); }
            }
            public DeclarationItemPropertyDescriptor DeclarationItem {
                get { return Get<DeclarationItemPropertyDescriptor>("DeclarationItem"); }
            }
        }
        #endregion

        #region DeclarationItemResponseTaxlineResponsePropertyDescriptor
        /// <summary>
        /// Descriptor for the link between an item response and a taxline response. Unlike the
        /// three item links above, it has no IsDeleted getter.
        /// </summary>
        public class DeclarationItemResponseTaxlineResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static DeclarationItemResponseTaxlineResponsePropertyDescriptor Instance = new DeclarationItemResponseTaxlineResponsePropertyDescriptor(typeof(DeclarationItemResponseTaxlineResponse));

            public DeclarationItemResponseTaxlineResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DeclarationItemResponseTaxlineResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor ItemResponseTaxlineResponseID {
                get { return Get("ItemResponseTaxlineResponseID"); }
            }
            public AdaptedPropertyDescriptor ItemResponseID {
                get { return Get("ItemResponseID"); }
            }
            public AdaptedPropertyDescriptor TaxlineResponseID {
                get { return Get("TaxlineResponseID"); }
            }
            /// <summary>
            /// Typed steps to each side, e.g. ItemResponse followed by a member of
            /// ItemResponsePropertyDescriptor.
            /// </summary>
            public ItemResponsePropertyDescriptor ItemResponse {
                get { return Get<ItemResponsePropertyDescriptor>("ItemResponse"); }
            }
            public TaxlineResponsePropertyDescriptor TaxlineResponse {
                get { return Get<TaxlineResponsePropertyDescriptor>("TaxlineResponse"); }
            }
        }
        #endregion

        #region DeclarationPartyBasePropertyDescriptor
        /// <summary>
        /// Both constructors are protected, so the class itself can create one for Instance, and
        /// derived descriptors such as DeclarantPartyPropertyDescriptor can chain to them. It
        /// declares no property getters of its own.
        /// </summary>
        public class DeclarationPartyBasePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            /// <summary>
            /// Allowed to use the protected Type constructor because it runs inside the class.
            /// </summary>
            internal static DeclarationPartyBasePropertyDescriptor Instance = new DeclarationPartyBasePropertyDescriptor(typeof(DeclarationPartyBase));

            /// <summary>
            /// Protected, unlike the public parent-and-path constructors on sibling classes. A
            /// nested step typed exactly as this class can't be built from outside; derived types
            /// supply their own public constructors.
            /// </summary>
            protected DeclarationPartyBasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DeclarationPartyBasePropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }
        }
        #endregion

        #region DeclarationStatusPropertyDescriptor
        /// <summary>
        /// Descriptor for DeclarationStatus, with only a key and a description.
        /// </summary>
        public class DeclarationStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static DeclarationStatusPropertyDescriptor Instance = new DeclarationStatusPropertyDescriptor(typeof(DeclarationStatus));

            public DeclarationStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DeclarationStatusPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor DeclarationStatusID {
                get { return Get("DeclarationStatusID"); }
            }
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
        }
        #endregion

        #region DepRolePropertyDescriptor
        /// <summary>
        /// Derives from RoleBasePropertyDescriptor, so its constructors pass through that class.
        /// </summary>
        public class DepRolePropertyDescriptor : RoleBasePropertyDescriptor {
            internal static DepRolePropertyDescriptor Instance = new DepRolePropertyDescriptor(typeof(DepRole));

            public DepRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            protected DepRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            public AdaptedPropertyDescriptor DepRoleID {
                get { return Get("DepRoleID"); }
            }
            public AdaptedPropertyDescriptor RoleTypeID {
                get { return Get("RoleTypeID"); }
            }
            public AdaptedPropertyDescriptor RoleName {
                get { return Get("RoleName"); }
            }
            /// <summary>
            /// OrganisationID has no typed counterpart here, so a chain through it ends at the key.
            /// </summary>
            public AdaptedPropertyDescriptor OrganisationID {
                get { return Get("OrganisationID"); }
            }
            public AdaptedPropertyDescriptor PrintClientName {
                get { return Get("PrintClientName"); }
            }
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            /// <summary>
            /// RoleSettings and Settings are separate strings looked up separately, and both come
            /// back as plain descriptors.
            /// </summary>
            public AdaptedPropertyDescriptor RoleSettings {
                get { return Get("RoleSettings"); }
            }
            /// <summary>
            /// CreatedOn, CreatedBy, ModifiedOn and ModifiedBy are four independent plain
            /// descriptors; each is looked up by its own string.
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
            public AdaptedPropertyDescriptor AccessRights {
                get { return Get("AccessRights"); }
            }
            public AdaptedPropertyDescriptor Settings {
                get { return Get("Settings"); }
            }
            /// <summary>
            /// RoleMemberships is returned untyped, so membership members can't be chained from
            /// here.
            /// </summary>
            public AdaptedPropertyDescriptor RoleMemberships {
                get { return Get("RoleMemberships"); }
            }
            /// <summary>
            /// The typed RoleType step and RoleTypeID exist together, as on
            /// PrivilegePropertyDescriptor.
            /// </summary>
            public RoleTypePropertyDescriptor RoleType {
                get { return Get<RoleTypePropertyDescriptor>("RoleType"); }
            }
        }
        #endregion

        #region DepRoleSettingPropertyDescriptor
        public partial class DepRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            /// <summary>
            /// Public, so this type can be built as a nested step under a parent descriptor at a
            /// given path.
            /// </summary>
            public DepRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, String pPropertyPath) : base(pParentDescriptor, pPropertyPath) {
                // do nothing
            }

            /// <summary>
            /// Protected Type-rooted constructor, reachable from this class and its derived types.
            /// </summary>
            protected DepRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {
                // do nothing
            }

            /// <summary>
            /// DepRoleID and RoleID are both plain key descriptors with different strings; neither
            /// has a typed step in this class.
            /// </summary>
            public AdaptedPropertyDescriptor DepRoleID {
                get { return Get("DepRoleID"); }
            }
            public AdaptedPropertyDescriptor RoleID {
                get { return Get("RoleID"); }
            }
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }
            /// <summary>
            /// RowVersion is exposed the same way as on DeclarantPartyPropertyDescriptor and
            /// DepRolePropertyDescriptor.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
        }
        #endregion
    }
}
