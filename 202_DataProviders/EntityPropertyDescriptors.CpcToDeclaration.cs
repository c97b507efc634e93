/*
 * Defines, inside the static partial class EntityPropertyDescriptors, one descriptor class per
 * entity type, each naming that entity's properties so query code can refer to them through
 * members instead of string literals. Every getter builds its result by passing a literal property
 * name to the inherited Get, or to Get<T> for members whose return type is another descriptor
 * class, so a path can continue through that class's own members. A static Instance field, built
 * from the entity's Type, gives the starting descriptor for paths rooted at that entity in every
 * class here except DeclarationReportViewPropertyDescriptor. DeclarantPartyPropertyDescriptor
 * derives from PartyBasePropertyDescriptor; every other class derives from
 * DeclarationBusinessObjectBasePropertyDescriptor, which adds only its two constructors and its
 * own Instance. No state is shared between the classes apart from these static Instance fields.
 */
using CYRETIX.Sequoia.Common;
using FensaFen.Util;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public static partial class EntityPropertyDescriptors
    {
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public partial class CountryGroupMembershipPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// The literal passed to Get, not the C# member name, decides which entity property the
            /// descriptor stands for. Renaming this member leaves the path unchanged, but editing
            /// the string points it at a different property, and nothing at compile time checks
            /// that the string names a real property of CountryGroupMembership.
            /// </summary>
            public AdaptedPropertyDescriptor CountryGroupID
            {
                get { return Get("CountryGroupID"); }
            }

            public AdaptedPropertyDescriptor RowVersion
            {
                get { return Get("RowVersion"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }
          
            /// <summary>
            /// Get&lt;T&gt; gives back a CountryPropertyDescriptor rather than the untyped base, so
            /// a caller can write CountryGroupMembershipPropertyDescriptor.Instance.Country and
            /// then use the Country descriptor's own members to go one level deeper.
            /// </summary>
            public EntityPropertyDescriptors.CountryPropertyDescriptor Country
            {
                get { return Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country"); }
            }

            /// <summary>
            /// This typed navigation and CountryGroupID above are resolved independently: one is
            /// the scalar key path, the other the reference path, and each read calls Get again
            /// with its own name.
            /// </summary>
            public EntityPropertyDescriptors.CountryGroupPropertyDescriptor CountryGroup
            {
                get { return Get<EntityPropertyDescriptors.CountryGroupPropertyDescriptor>("CountryGroup"); }
            }

            /// <summary>
            /// Built once, when the class is first initialized, from the CountryGroupMembership
            /// entity type; it is the root descriptor that the members above extend, so queries
            /// rooted at this entity usually start from Instance rather than a new object.
            /// </summary>
            internal static CountryGroupMembershipPropertyDescriptor Instance = new CountryGroupMembershipPropertyDescriptor(typeof(CountryGroupMembership));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class CpcAIStatementCodePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Passes the parent descriptor and path straight to the base constructor with no
            /// checks of its own, so null or empty arguments behave exactly as the base treats
            /// them.
            /// </summary>
            public CpcAIStatementCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// The Type-based constructor is protected, so code outside this class and its
            /// subclasses cannot call it; it is reached through the static Instance field below.
            /// </summary>
            protected CpcAIStatementCodePropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor CpcAIStatementCodeID
            {
                get { return Get("CpcAIStatementCodeID"); }
            }

            public AdaptedPropertyDescriptor CpcCodeID
            {
                get { return Get("CpcCodeID"); }
            }

            /// <summary>
            /// Returned as an untyped AdaptedPropertyDescriptor, so no typed members can be chained
            /// from it, unlike the Cpc navigation below.
            /// </summary>
            public AdaptedPropertyDescriptor AIStatementCode
            {
                get { return Get("AIStatementCode"); }
            }

            public AdaptedPropertyDescriptor IsRequired
            {
                get { return Get("IsRequired"); }
            }
          
            /// <summary>
            /// Typed through Get&lt;T&gt;, so a caller can continue from this CpcAIStatementCode
            /// path into the members of CpcPropertyDescriptor; CpcCodeID above remains a separate
            /// scalar path.
            /// </summary>
            public EntityPropertyDescriptors.CpcPropertyDescriptor Cpc
            {
                get { return Get<EntityPropertyDescriptors.CpcPropertyDescriptor>("Cpc"); }
            }

            /// <summary>
            /// Root descriptor for CpcAIStatementCode, created once from that entity type through
            /// the protected Type constructor.
            /// </summary>
            internal static CpcAIStatementCodePropertyDescriptor Instance = new CpcAIStatementCodePropertyDescriptor(typeof(CpcAIStatementCode));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class CpcMeasureGroupPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Forwards both arguments to the base unchanged; this class adds no validation of the
            /// parent or the path.
            /// </summary>
            public CpcMeasureGroupPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Used only by the Instance field within this class; subclasses may also call it,
            /// since it is protected.
            /// </summary>
            protected CpcMeasureGroupPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor CpcMeasureGroupID
            {
                get { return Get("CpcMeasureGroupID"); }
            }

            public AdaptedPropertyDescriptor Code
            {
                get { return Get("Code"); }
            }

            /// <summary>
            /// The member carries a trailing underscore while the literal is the plain
            /// "Description"; a maintainer renaming either must keep the string matching the entity
            /// property, not the member.
            /// </summary>
            public AdaptedPropertyDescriptor Description_
            {
                get { return Get("Description"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            /// <summary>
            /// CpcMeasuresList and MeasurePreferenceCorrelations come back untyped, so from a
            /// measure group a caller cannot step through these names into typed CpcMeasures
            /// members.
            /// </summary>
            public AdaptedPropertyDescriptor CpcMeasuresList
            {
                get { return Get("CpcMeasuresList"); }
            }

            public AdaptedPropertyDescriptor MeasurePreferenceCorrelations
            {
                get { return Get("MeasurePreferenceCorrelations"); }
            }

            /// <summary>
            /// Root descriptor built from the CpcMeasureGroup entity type;
            /// CpcMeasuresPropertyDescriptor.CpcMeasureGroup leads into this class by name through
            /// Get&lt;T&gt;.
            /// </summary>
            internal static CpcMeasureGroupPropertyDescriptor Instance = new CpcMeasureGroupPropertyDescriptor(typeof(CpcMeasureGroup));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class CpcMeasuresPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Forwards the parent descriptor and path to the base as given.
            /// </summary>
            public CpcMeasuresPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected, so outside code gets the root for CpcMeasures through Instance.
            /// </summary>
            protected CpcMeasuresPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            /// <summary>
            /// Each ID member here is a plain path to a scalar; where a typed navigation of the
            /// same entity exists further down (Cpc, DocumentCode, DocumentStatus, CpcMeasureType,
            /// CpcMeasureGroup), the ID and the navigation are separate names resolved separately.
            /// </summary>
            public AdaptedPropertyDescriptor CpcMeasureID
            {
                get { return Get("CpcMeasureID"); }
            }

            public AdaptedPropertyDescriptor CpcCodeID
            {
                get { return Get("CpcCodeID"); }
            }

            public AdaptedPropertyDescriptor CpcMeasureGroupID
            {
                get { return Get("CpcMeasureGroupID"); }
            }

            public AdaptedPropertyDescriptor CpcMeasureTypeID
            {
                get { return Get("CpcMeasureTypeID"); }
            }

            public AdaptedPropertyDescriptor DocumentCodeID
            {
                get { return Get("DocumentCodeID"); }
            }

            public AdaptedPropertyDescriptor DocumentStatusID
            {
                get { return Get("DocumentStatusID"); }
            }

            /// <summary>
            /// CpcMeasureReliefAllowedID has no typed navigation counterpart in this class, so only
            /// the scalar path is available here.
            /// </summary>
            public AdaptedPropertyDescriptor CpcMeasureReliefAllowedID
            {
                get { return Get("CpcMeasureReliefAllowedID"); }
            }

            /// <summary>
            /// RelationshipIndicator and PotentialDutyRequired are passed to Get exactly as
            /// written, like every other literal here.
            /// </summary>
            public AdaptedPropertyDescriptor RelationshipIndicator
            {
                get { return Get("RelationshipIndicator"); }
            }

            public AdaptedPropertyDescriptor PotentialDutyRequired
            {
                get { return Get("PotentialDutyRequired"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }
          
            /// <summary>
            /// Typed through Get&lt;T&gt;, so a path such as Instance.Cpc can continue into
            /// CpcPropertyDescriptor's members.
            /// </summary>
            public EntityPropertyDescriptors.CpcPropertyDescriptor Cpc
            {
                get { return Get<EntityPropertyDescriptors.CpcPropertyDescriptor>("Cpc"); }
            }

            public EntityPropertyDescriptors.DocumentCodePropertyDescriptor DocumentCode
            {
                get { return Get<EntityPropertyDescriptors.DocumentCodePropertyDescriptor>("DocumentCode"); }
            }

            public EntityPropertyDescriptors.DocumentStatusPropertyDescriptor DocumentStatus
            {
                get { return Get<EntityPropertyDescriptors.DocumentStatusPropertyDescriptor>("DocumentStatus"); }
            }

            public EntityPropertyDescriptors.CpcMeasureTypePropertyDescriptor CpcMeasureType
            {
                get { return Get<EntityPropertyDescriptors.CpcMeasureTypePropertyDescriptor>("CpcMeasureType"); }
            }

            /// <summary>
            /// Leads from a measure to its group with typed members; the reverse direction,
            /// CpcMeasureGroupPropertyDescriptor.CpcMeasuresList, is untyped, so only this
            /// direction can be chained further.
            /// </summary>
            public EntityPropertyDescriptors.CpcMeasureGroupPropertyDescriptor CpcMeasureGroup
            {
                get { return Get<EntityPropertyDescriptors.CpcMeasureGroupPropertyDescriptor>("CpcMeasureGroup"); }
            }

            /// <summary>
            /// Root descriptor created once from the CpcMeasures entity type.
            /// </summary>
            internal static CpcMeasuresPropertyDescriptor Instance = new CpcMeasuresPropertyDescriptor(typeof(CpcMeasures));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class CpcMeasureTypePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Hands both arguments to the base without checks.
            /// </summary>
            public CpcMeasureTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected Type constructor, reached through Instance.
            /// </summary>
            protected CpcMeasureTypePropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor CpcMeasureTypeID
            {
                get { return Get("CpcMeasureTypeID"); }
            }

            public AdaptedPropertyDescriptor Code
            {
                get { return Get("Code"); }
            }

            /// <summary>
            /// Trailing underscore on the member only; Get receives "Description".
            /// </summary>
            public AdaptedPropertyDescriptor Description_
            {
                get { return Get("Description"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            /// <summary>
            /// The same two literals appear in CpcMeasureGroupPropertyDescriptor, but each
            /// descriptor resolves names against its own entity type, so identical strings in the
            /// two classes stand for different properties.
            /// </summary>
            public AdaptedPropertyDescriptor CpcMeasuresList
            {
                get { return Get("CpcMeasuresList"); }
            }

            public AdaptedPropertyDescriptor MeasurePreferenceCorrelations
            {
                get { return Get("MeasurePreferenceCorrelations"); }
            }

            /// <summary>
            /// Root descriptor built from the CpcMeasureType entity type;
            /// CpcMeasuresPropertyDescriptor.CpcMeasureType leads here.
            /// </summary>
            internal static CpcMeasureTypePropertyDescriptor Instance = new CpcMeasureTypePropertyDescriptor(typeof(CpcMeasureType));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class CrmCpcDefaultPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Forwards parent descriptor and path to the base unchanged.
            /// </summary>
            public CrmCpcDefaultPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected; outside code uses Instance for the CrmCpcDefault root.
            /// </summary>
            protected CrmCpcDefaultPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor CrmCpcDefaultID
            {
                get { return Get("CrmCpcDefaultID"); }
            }

            public AdaptedPropertyDescriptor AccountID
            {
                get { return Get("AccountID"); }
            }

            /// <summary>
            /// CpcCode is an untyped scalar path here, not a navigation into CpcPropertyDescriptor,
            /// so nothing typed chains from it.
            /// </summary>
            public AdaptedPropertyDescriptor CpcCode
            {
                get { return Get("CpcCode"); }
            }

            /// <summary>
            /// These two IDs pair with the typed navigations below; changing either literal affects
            /// only its own member.
            /// </summary>
            public AdaptedPropertyDescriptor QuasalixSupervisingOfficeDefaultID
            {
                get { return Get("QuasalixSupervisingOfficeDefaultID"); }
            }

            public AdaptedPropertyDescriptor QuasalixSupervisingOfficeUserID
            {
                get { return Get("QuasalixSupervisingOfficeUserID"); }
            }
          
            /// <summary>
            /// Get&lt;T&gt; returns the typed descriptor, so a path can go on into that
            /// descriptor's members.
            /// </summary>
            public EntityPropertyDescriptors.QuasalixSupervisingOfficeDefaultPropertyDescriptor QuasalixSupervisingOfficeDefault
            {
                get { return Get<EntityPropertyDescriptors.QuasalixSupervisingOfficeDefaultPropertyDescriptor>("QuasalixSupervisingOfficeDefault"); }
            }

            public EntityPropertyDescriptors.QuasalixSupervisingOfficeUserPropertyDescriptor QuasalixSupervisingOfficeUser
            {
                get { return Get<EntityPropertyDescriptors.QuasalixSupervisingOfficeUserPropertyDescriptor>("QuasalixSupervisingOfficeUser"); }
            }

            /// <summary>
            /// Root descriptor for CrmCpcDefault, created once from the entity type.
            /// </summary>
            internal static CrmCpcDefaultPropertyDescriptor Instance = new CrmCpcDefaultPropertyDescriptor(typeof(CrmCpcDefault));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class CurrencyPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Passes both arguments straight to the base.
            /// </summary>
            public CurrencyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected Type constructor used by Instance below.
            /// </summary>
            protected CurrencyPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor CurrencyID
            {
                get { return Get("CurrencyID"); }
            }

            /// <summary>
            /// The member name is Name_, but Get receives "Name"; keep the literal in step with the
            /// entity property, not with the member.
            /// </summary>
            public AdaptedPropertyDescriptor Name_
            {
                get { return Get("Name"); }
            }

            public AdaptedPropertyDescriptor Code
            {
                get { return Get("Code"); }
            }

            /// <summary>
            /// Symbol and the audit members that follow are plain scalar paths with literals
            /// identical to their member names.
            /// </summary>
            public AdaptedPropertyDescriptor Symbol
            {
                get { return Get("Symbol"); }
            }

            public AdaptedPropertyDescriptor CreatedOn
            {
                get { return Get("CreatedOn"); }
            }

            public AdaptedPropertyDescriptor CreatedBy
            {
                get { return Get("CreatedBy"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            public AdaptedPropertyDescriptor ModifiedBy
            {
                get { return Get("ModifiedBy"); }
            }

            public AdaptedPropertyDescriptor RowVersion
            {
                get { return Get("RowVersion"); }
            }

            public AdaptedPropertyDescriptor IsActive
            {
                get { return Get("IsActive"); }
            }

            /// <summary>
            /// Countries is returned untyped, so it cannot be chained into
            /// CountryPropertyDescriptor members.
            /// </summary>
            public AdaptedPropertyDescriptor Countries
            {
                get { return Get("Countries"); }
            }

            /// <summary>
            /// The numbered siblings that follow differ only by their suffix, which is part of the
            /// literal; each resolves to a separate property, so the suffix must be kept exactly as
            /// written when adding or editing one.
            /// </summary>
            public AdaptedPropertyDescriptor SadAcceptanceResponses
            {
                get { return Get("SadAcceptanceResponses"); }
            }

            public AdaptedPropertyDescriptor SadAcceptanceResponses_1
            {
                get { return Get("SadAcceptanceResponses_1"); }
            }

            public AdaptedPropertyDescriptor SadAcceptanceResponses_2
            {
                get { return Get("SadAcceptanceResponses_2"); }
            }

            public AdaptedPropertyDescriptor SadAcceptanceResponses_3
            {
                get { return Get("SadAcceptanceResponses_3"); }
            }

            public AdaptedPropertyDescriptor SadAcceptanceResponses_4
            {
                get { return Get("SadAcceptanceResponses_4"); }
            }

            public AdaptedPropertyDescriptor SadAcceptanceResponses_5
            {
                get { return Get("SadAcceptanceResponses_5"); }
            }

            public AdaptedPropertyDescriptor SadAcceptanceResponses_6
            {
                get { return Get("SadAcceptanceResponses_6"); }
            }

            public AdaptedPropertyDescriptor SadAcceptanceResponses_7
            {
                get { return Get("SadAcceptanceResponses_7"); }
            }

            /// <summary>
            /// SadHeaders and SadHeaders_1 are two distinct names passed to Get; both come back
            /// untyped.
            /// </summary>
            public AdaptedPropertyDescriptor SadHeaders
            {
                get { return Get("SadHeaders"); }
            }

            public AdaptedPropertyDescriptor SadHeaders_1
            {
                get { return Get("SadHeaders_1"); }
            }

            /// <summary>
            /// ValueBuildups through ValueBuildups_4 follow the same pattern: five separate
            /// literals, each its own untyped path.
            /// </summary>
            public AdaptedPropertyDescriptor ValueBuildups
            {
                get { return Get("ValueBuildups"); }
            }

            public AdaptedPropertyDescriptor ValueBuildups_1
            {
                get { return Get("ValueBuildups_1"); }
            }

            public AdaptedPropertyDescriptor ValueBuildups_2
            {
                get { return Get("ValueBuildups_2"); }
            }

            public AdaptedPropertyDescriptor ValueBuildups_3
            {
                get { return Get("ValueBuildups_3"); }
            }

            public AdaptedPropertyDescriptor ValueBuildups_4
            {
                get { return Get("ValueBuildups_4"); }
            }

            /// <summary>
            /// Root descriptor built once from the Currency entity type.
            /// </summary>
            internal static CurrencyPropertyDescriptor Instance = new CurrencyPropertyDescriptor(typeof(Currency));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class DanPrefixPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Forwards both arguments to the base unchanged.
            /// </summary>
            public DanPrefixPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected; the DanPrefix root is obtained through Instance.
            /// </summary>
            protected DanPrefixPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor DanPrefixID
            {
                get { return Get("DanPrefixID"); }
            }

            /// <summary>
            /// Value is passed to Get as the literal "Value"; the member name and the string match
            /// here.
            /// </summary>
            public AdaptedPropertyDescriptor Value
            {
                get { return Get("Value"); }
            }

            /// <summary>
            /// Trailing underscore on the member; Get receives "Description".
            /// </summary>
            public AdaptedPropertyDescriptor Description_
            {
                get { return Get("Description"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            /// <summary>
            /// CrmDeclarationDefaults, SadHeaders and SadHeaders_1 come back untyped, so none of
            /// them chains into typed members.
            /// </summary>
            public AdaptedPropertyDescriptor CrmDeclarationDefaults
            {
                get { return Get("CrmDeclarationDefaults"); }
            }

            public AdaptedPropertyDescriptor SadHeaders
            {
                get { return Get("SadHeaders"); }
            }

            public AdaptedPropertyDescriptor SadHeaders_1
            {
                get { return Get("SadHeaders_1"); }
            }

            /// <summary>
            /// Root descriptor created once from the DanPrefix entity type.
            /// </summary>
            internal static DanPrefixPropertyDescriptor Instance = new DanPrefixPropertyDescriptor(typeof(DanPrefix));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class DeclarantPartyPropertyDescriptor : PartyBasePropertyDescriptor
        {
            /// <summary>
            /// Unlike the other classes here, this one derives from PartyBasePropertyDescriptor;
            /// both constructors forward to that base unchanged.
            /// </summary>
            public DeclarantPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected Type constructor, reached through Instance.
            /// </summary>
            protected DeclarantPartyPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            /// <summary>
            /// These scalar paths are declared in this class itself, each resolved by its literal
            /// through Get.
            /// </summary>
            public AdaptedPropertyDescriptor PartyID
            {
                get { return Get("PartyID"); }
            }

            public AdaptedPropertyDescriptor PartyTypeID
            {
                get { return Get("PartyTypeID"); }
            }

            public AdaptedPropertyDescriptor AccountID
            {
                get { return Get("AccountID"); }
            }

            public AdaptedPropertyDescriptor CountryID
            {
                get { return Get("CountryID"); }
            }

            public AdaptedPropertyDescriptor TradersIdentityNumber
            {
                get { return Get("TradersIdentityNumber"); }
            }

            /// <summary>
            /// Member is Name_, literal is "Name".
            /// </summary>
            public AdaptedPropertyDescriptor Name_
            {
                get { return Get("Name"); }
            }

            public AdaptedPropertyDescriptor ShortCode
            {
                get { return Get("ShortCode"); }
            }

            public AdaptedPropertyDescriptor Street
            {
                get { return Get("Street"); }
            }

            public AdaptedPropertyDescriptor City
            {
                get { return Get("City"); }
            }

            public AdaptedPropertyDescriptor PostCode
            {
                get { return Get("PostCode"); }
            }

            public AdaptedPropertyDescriptor RowVersion
            {
                get { return Get("RowVersion"); }
            }
          
            /// <summary>
            /// ItemParty and SadHeaderParty are typed through Get&lt;T&gt;, so a path from a
            /// declarant party can continue into either party-link descriptor's members.
            /// </summary>
            public EntityPropertyDescriptors.ItemPartyPropertyDescriptor ItemParty
            {
                get { return Get<EntityPropertyDescriptors.ItemPartyPropertyDescriptor>("ItemParty"); }
            }

            public EntityPropertyDescriptors.SadHeaderPartyPropertyDescriptor SadHeaderParty
            {
                get { return Get<EntityPropertyDescriptors.SadHeaderPartyPropertyDescriptor>("SadHeaderParty"); }
            }

            /// <summary>
            /// Country and PartyType are typed navigations matching the CountryID and PartyTypeID
            /// scalar paths above; the pairs are resolved independently by name.
            /// </summary>
            public EntityPropertyDescriptors.CountryPropertyDescriptor Country
            {
                get { return Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country"); }
            }

            public EntityPropertyDescriptors.PartyTypePropertyDescriptor PartyType
            {
                get { return Get<EntityPropertyDescriptors.PartyTypePropertyDescriptor>("PartyType"); }
            }

            /// <summary>
            /// Root descriptor created once from the DeclarantParty entity type through the
            /// protected constructor.
            /// </summary>
            internal static DeclarantPartyPropertyDescriptor Instance = new DeclarantPartyPropertyDescriptor(typeof(DeclarantParty));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class DeclarationBusinessObjectBasePropertyDescriptor : AdaptedPropertyDescriptor
        {
            /// <summary>
            /// Both constructors are protected, so code outside this class and its subclasses
            /// cannot build one directly; the subclasses in this file call them through their own
            /// constructors.
            /// </summary>
            protected DeclarationBusinessObjectBasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Type-based constructor used by this class's Instance and, through the subclasses'
            /// protected constructors, by their Instance fields.
            /// </summary>
            protected DeclarationBusinessObjectBasePropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }

            /// <summary>
            /// Created inside the class itself, where its protected constructors are reachable,
            /// from the DeclarationBusinessObjectBase type; it exposes no named members of its own.
            /// </summary>
            internal static DeclarationBusinessObjectBasePropertyDescriptor Instance = new DeclarationBusinessObjectBasePropertyDescriptor(typeof(DeclarationBusinessObjectBase));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class DeclarationConfigurationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Forwards parent descriptor and path to the base as given.
            /// </summary>
            public DeclarationConfigurationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected; the DeclarationConfiguration root comes from Instance.
            /// </summary>
            protected DeclarationConfigurationPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor DeclarationConfigurationID
            {
                get { return Get("DeclarationConfigurationID"); }
            }

            public AdaptedPropertyDescriptor UseItemFavourites
            {
                get { return Get("UseItemFavourites"); }
            }

            /// <summary>
            /// CfspStartDate and UseItemFavourites are plain scalar paths with literals matching
            /// their member names.
            /// </summary>
            public AdaptedPropertyDescriptor CfspStartDate
            {
                get { return Get("CfspStartDate"); }
            }

            public AdaptedPropertyDescriptor RowVersion
            {
                get { return Get("RowVersion"); }
            }

            /// <summary>
            /// Root descriptor built once from the DeclarationConfiguration entity type.
            /// </summary>
            internal static DeclarationConfigurationPropertyDescriptor Instance = new DeclarationConfigurationPropertyDescriptor(typeof(DeclarationConfiguration));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class DeclarationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Passes both arguments straight to the base without checks.
            /// </summary>
            public DeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected Type constructor, reached through Instance.
            /// </summary>
            protected DeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType)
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

            public AdaptedPropertyDescriptor GatewayID
            {
                get { return Get("GatewayID"); }
            }

            /// <summary>
            /// DeclarationStatusID and PreClearanceDeclarationStatusID are separate literals and
            /// separate scalar paths.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationStatusID
            {
                get { return Get("DeclarationStatusID"); }
            }

            public AdaptedPropertyDescriptor PreClearanceDeclarationStatusID
            {
                get { return Get("PreClearanceDeclarationStatusID"); }
            }

            public AdaptedPropertyDescriptor DeclarationTime
            {
                get { return Get("DeclarationTime"); }
            }

            public AdaptedPropertyDescriptor StatusSummary
            {
                get { return Get("StatusSummary"); }
            }

            public AdaptedPropertyDescriptor StatusModifiedTime
            {
                get { return Get("StatusModifiedTime"); }
            }

            public AdaptedPropertyDescriptor AcceptanceTime
            {
                get { return Get("AcceptanceTime"); }
            }

            public AdaptedPropertyDescriptor DeclarationStatusModifiedTime
            {
                get { return Get("DeclarationStatusModifiedTime"); }
            }

            public AdaptedPropertyDescriptor Locked
            {
                get { return Get("Locked"); }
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

            public AdaptedPropertyDescriptor CreatedBy
            {
                get { return Get("CreatedBy"); }
            }

            public AdaptedPropertyDescriptor ModifiedOn
            {
                get { return Get("ModifiedOn"); }
            }

            public AdaptedPropertyDescriptor ModifiedBy
            {
                get { return Get("ModifiedBy"); }
            }

            public AdaptedPropertyDescriptor RowVersion
            {
                get { return Get("RowVersion"); }
            }
          
            /// <summary>
            /// SadHeader and the typed navigations after it are built through Get&lt;T&gt;, so a
            /// path from a declaration can continue into the returned descriptor's members.
            /// </summary>
            public EntityPropertyDescriptors.SadHeaderPropertyDescriptor SadHeader
            {
                get { return Get<EntityPropertyDescriptors.SadHeaderPropertyDescriptor>("SadHeader"); }
            }

            public EntityPropertyDescriptors.DeclarationTypePropertyDescriptor DeclarationType
            {
                get { return Get<EntityPropertyDescriptors.DeclarationTypePropertyDescriptor>("DeclarationType"); }
            }

            public EntityPropertyDescriptors.OfflineImportPropertyDescriptor OfflineImport
            {
                get { return Get<EntityPropertyDescriptors.OfflineImportPropertyDescriptor>("OfflineImport"); }
            }

            /// <summary>
            /// DeclarationStatus and DeclarationStatus_1 both return
            /// DeclarationStatusPropertyDescriptor; only the literal, with or without the suffix,
            /// tells the two navigation paths apart, so that suffix must not be dropped.
            /// </summary>
            public EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor DeclarationStatus
            {
                get { return Get<EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor>("DeclarationStatus"); }
            }

            public EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor DeclarationStatus_1
            {
                get { return Get<EntityPropertyDescriptors.DeclarationStatusPropertyDescriptor>("DeclarationStatus_1"); }
            }

            public EntityPropertyDescriptors.CfspFrontierSummaryPropertyDescriptor CfspFrontierSummary
            {
                get { return Get<EntityPropertyDescriptors.CfspFrontierSummaryPropertyDescriptor>("CfspFrontierSummary"); }
            }

            public EntityPropertyDescriptors.CfspSupplementarySummaryPropertyDescriptor CfspSupplementarySummary
            {
                get { return Get<EntityPropertyDescriptors.CfspSupplementarySummaryPropertyDescriptor>("CfspSupplementarySummary"); }
            }

            /// <summary>
            /// JobDeclarations through OutOfWarehouseDucrses come back untyped, so none of them
            /// chains into typed members; the literals are used exactly as spelled.
            /// </summary>
            public AdaptedPropertyDescriptor JobDeclarations
            {
                get { return Get("JobDeclarations"); }
            }

            public AdaptedPropertyDescriptor JobTaskStatusDeclarations
            {
                get { return Get("JobTaskStatusDeclarations"); }
            }

            public AdaptedPropertyDescriptor DepHeaders
            {
                get { return Get("DepHeaders"); }
            }

            public AdaptedPropertyDescriptor OutOfWarehouseDucrses
            {
                get { return Get("OutOfWarehouseDucrses"); }
            }

            /// <summary>
            /// Root descriptor created once from the Declaration entity type.
            /// </summary>
            internal static DeclarationPropertyDescriptor Instance = new DeclarationPropertyDescriptor(typeof(Declaration));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public class DeclarationItemAiStatementPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Forwards both arguments to the base unchanged.
            /// </summary>
            public DeclarationItemAiStatementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Protected; outside code uses Instance for the DeclarationItemAiStatement root.
            /// </summary>
            protected DeclarationItemAiStatementPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {
            }
            /// <summary>
            /// The literals use two casings, "AiStatementID" here and "AIStatement" below, and each
            /// is passed to Get exactly as written, so keep each casing as it is.
            /// </summary>
            public AdaptedPropertyDescriptor ItemAiStatementID
            {
                get { return Get("ItemAiStatementID"); }
            }

            public AdaptedPropertyDescriptor ItemID
            {
                get { return Get("ItemID"); }
            }

            public AdaptedPropertyDescriptor AiStatementID
            {
                get { return Get("AiStatementID"); }
            }

            public AdaptedPropertyDescriptor IsDeleted
            {
                get { return Get("IsDeleted"); }
            }
          
            /// <summary>
            /// AIStatement and Item are typed through Get&lt;T&gt;, so paths can continue into
            /// AIStatementPropertyDescriptor or ItemPropertyDescriptor members.
            /// </summary>
            public EntityPropertyDescriptors.AIStatementPropertyDescriptor AIStatement
            {
                get { return Get<EntityPropertyDescriptors.AIStatementPropertyDescriptor>("AIStatement"); }
            }

            public EntityPropertyDescriptors.ItemPropertyDescriptor Item
            {
                get { return Get<EntityPropertyDescriptors.ItemPropertyDescriptor>("Item"); }
            }

            /// <summary>
            /// Root descriptor built from the DeclarationItemAiStatement entity type.
            /// </summary>
            internal static DeclarationItemAiStatementPropertyDescriptor Instance = new DeclarationItemAiStatementPropertyDescriptor(typeof(DeclarationItemAiStatement));
            
        }
    
        /// <summary>
        /// Type-safe AdaptedPropertyDescriptor class that may be used for loosely typed queries against the DevForce
        /// Custom ORM model.
        /// <br/>
        /// Useful for creating non-literal references to properties for individual descendant <see cref="EntityBase"/> types.
        /// </summary>
        public partial class DeclarationReportViewPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Forwards parent descriptor and path to the base as given.
            /// </summary>
            public DeclarationReportViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath)
            {
            }


            /// <summary>
            /// Same role as the other classes' protected Type constructors; the type is written
            /// here as System.Type.
            /// </summary>
            protected DeclarationReportViewPropertyDescriptor(System.Type pComponentType) : base(pComponentType)
            {
            }
            public AdaptedPropertyDescriptor ItemID
            {
                get { return Get("ItemID"); }
            }

            /// <summary>
            /// The literal is "DeclarationId" with a lower-case final letter, unlike the "ID"
            /// spelling used elsewhere in this file; it is passed to Get exactly as written.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationId
            {
                get { return Get("DeclarationId"); }
            }

            /// <summary>
            /// Both deferment-number members are plain scalar paths whose literals match their
            /// member names.
            /// </summary>
            public AdaptedPropertyDescriptor FirstDefermentNumber
            {
                get { return Get("FirstDefermentNumber"); }
            }

            public AdaptedPropertyDescriptor SecondDefermentNumber
            {
                get { return Get("SecondDefermentNumber"); }
            }
        }
    
    }
}
