/*
 * Builds a shared set of column-level links between the row types of the security model and keeps
 * them in public static fields of EntityRelations. The static constructor creates each relation
 * once. Each relation pairs the key column of one row type with the column of another row type
 * that holds the same value, and carries a false flag and a name. Callers read the fields
 * directly, and Initialize only forces that constructor to run at a moment the caller chooses. The
 * class holds no instance state, so all shared state lives in the static fields, which stay
 * writable after construction.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
    using System;
    using System.Runtime.InteropServices;
    using FensaFen.Persistence;

    /// <summary>
    /// The fixed Guid gives the class a stable COM identity, so changing it breaks anything
    /// registered against the old value. Serializable admits instances to runtime serialization,
    /// which covers instance fields only. The class declares no instance fields, so a serialized
    /// instance carries no relations, and each process rebuilds them in its own static constructor.
    /// </summary>
    [Guid("9DC0C7D1-33C1-4112-A27E-01CB97AAD566")]
    [Serializable()]
    public class EntityRelations {
	
		/// <summary>
		/// The name before the underscore is the row type whose key column is matched, and the name
		/// after it is the row type holding the referencing column. Here Organisation rows carry an
		/// AddressID that is matched against Address.AddressID. The fields are static and not
		/// readonly, so one object serves every caller, and an assignment anywhere else would
		/// replace it for all of them. The class has an explicit static constructor, so the runtime
		/// runs it before any of these fields is first read.
		/// </summary>
		public static EntityRelation Address_Organisation;
        /// <summary>
        /// Site rows are matched on the same Address key as Address_Organisation. One Address row
        /// can therefore be the key side of both relations at once, each judged on its own
        /// referencing column.
        /// </summary>
        public static EntityRelation Address_Site;
        /// <summary>
        /// Both ends are Badge rows. The key side is BadgeID and the referencing side is
        /// DefaultBadgeID of the same table, so one badge row can point at another badge row.
        /// </summary>
        public static EntityRelation Badge_Badge;
        /// <summary>
        /// From here through Badge_ImportOceanRoleBadge the key side is always Badge.BadgeID and
        /// only the referencing table changes. Each of those tables carries its own BadgeID column,
        /// so finding every row tied to one badge means walking each relation separately.
        /// </summary>
        public static EntityRelation Badge_BadgeFunction;
        public static EntityRelation Badge_BadgeGateway;
        /// <summary>
        /// CustomsWarehouseRoleSetting rows hold a BadgeID of their own. The Dep, Erts, ExportAir,
        /// ExportOcean, ImportAir and ImportOcean settings instead reach Badge through their own
        /// role badge rows in this file.
        /// </summary>
        public static EntityRelation Badge_CustomsWarehouseRoleSetting;
        public static EntityRelation Badge_DepRoleBadge;
        public static EntityRelation Badge_ErtsRoleBadge;
        public static EntityRelation Badge_ErtsWarehouseLocation;
        public static EntityRelation Badge_ExportAirRoleBadge;
        public static EntityRelation Badge_ExportOceanRoleBadge;
        public static EntityRelation Badge_ImportAirRoleBadge;
        public static EntityRelation Badge_ImportOceanRoleBadge;
        /// <summary>
        /// BadgeFunctions.BadgeFunctionsID is the key side for two tables, and both of them also
        /// name their referencing column BadgeFunctionsID.
        /// </summary>
        public static EntityRelation BadgeFunctions_BadgeFunction;
        /// <summary>
        /// BadgeTypeFunctions rows are the referencing side twice: by BadgeFunctionsID here, and by
        /// BadgeTypeID in BadgeType_BadgeTypeFunctions. Each such row can therefore be matched to
        /// both a BadgeFunctions row and a BadgeType row.
        /// </summary>
        public static EntityRelation BadgeFunctions_BadgeTypeFunctions;
        /// <summary>
        /// Badge rows are the referencing side of five relations over five different columns. These
        /// are BadgeModeID here, BadgeTypeID, OrganisationID and UnLocationID further on, and
        /// DefaultBadgeID in the self relation.
        /// </summary>
        public static EntityRelation BadgeMode_Badge;
        /// <summary>
        /// AllowedGateway rows sit under two key sides: BadgeTypeID here, and GatewayID in
        /// Gateway_AllowedGateway. Going from a badge type to its gateways therefore takes both
        /// relations. For example, an AllowedGateway row with BadgeTypeID 3 and GatewayID 9 joins
        /// badge type 3 to gateway 9.
        /// </summary>
        public static EntityRelation BadgeType_AllowedGateway;
        /// <summary>
        /// Badge rows are matched to a badge type by BadgeTypeID. The same BadgeType key also
        /// appears in AllowedGateway and BadgeTypeFunctions, where many rows may carry one value.
        /// </summary>
        public static EntityRelation BadgeType_Badge;
        public static EntityRelation BadgeType_BadgeTypeFunctions;
        /// <summary>
        /// The key column is BifaTradingConditionID, while the referencing column is spelled
        /// BifaTradingConditionsID. The pairing comes from the column objects handed to the
        /// constructor, not from matching names.
        /// </summary>
        public static EntityRelation BifaTradingCondition_ExportAirRoleSetting;
        /// <summary>
        /// Fifteen relations, from here through CfspControlRole_StandingDataRoleSetting, share
        /// CfspControlRole.RoleID as their key side. Their referencing sides are the RoleID column
        /// of AccessRights, of the role settings tables, of NctsRoleProfile and of RoleMembership.
        /// Most role kinds below repeat this same list against their own RoleID.
        /// </summary>
        public static EntityRelation CfspControlRole_AccessRights;
        public static EntityRelation CfspControlRole_CfspControlRoleSetting;
        public static EntityRelation CfspControlRole_CrmRoleSetting;
        public static EntityRelation CfspControlRole_CustomsWarehouseRoleSetting;
        /// <summary>
        /// Each role settings table has a single RoleID column that many role tables use as their
        /// referencing side. A settings row with RoleID 8 therefore matches, through each of these
        /// relations, any role row whose RoleID is 8.
        /// </summary>
        public static EntityRelation CfspControlRole_DepRoleSetting;
        public static EntityRelation CfspControlRole_ErtsRoleSetting;
        public static EntityRelation CfspControlRole_ExportAirRoleSetting;
        public static EntityRelation CfspControlRole_ExportOceanRoleSetting;
        public static EntityRelation CfspControlRole_ImportAirRoleSetting;
        public static EntityRelation CfspControlRole_ImportOceanRoleSetting;
        public static EntityRelation CfspControlRole_JobCostingRoleSetting;
        public static EntityRelation CfspControlRole_NctsControlRoleSetting;
        /// <summary>
        /// NctsRoleProfile rows are matched by RoleID from the role tables and by NctsProfileID
        /// from NctsProfile. Each such row can be followed to a role on one side and to a profile
        /// on the other.
        /// </summary>
        public static EntityRelation CfspControlRole_NctsRoleProfile;
        /// <summary>
        /// RoleMembership.RoleID is the referencing side of the RoleMembership relation of all
        /// twelve role tables. RoleMembership.UserID is matched separately, in User_RoleMembership.
        /// </summary>
        public static EntityRelation CfspControlRole_RoleMembership;
        public static EntityRelation CfspControlRole_StandingDataRoleSetting;
        /// <summary>
        /// Country.CountryID is the key side for Address, Agent, EuCustomsOffice, Shed and
        /// UnLocation, each through a column also named CountryID.
        /// </summary>
        public static EntityRelation Country_Address;
        public static EntityRelation Country_Agent;
        public static EntityRelation Country_EuCustomsOffice;
        public static EntityRelation Country_Shed;
        /// <summary>
        /// UnLocation is a child of Country here and is itself a key side further on, for Agent,
        /// Badge and Shed. Agent and Shed rows are therefore matched both to a Country and to an
        /// UnLocation, through separate columns.
        /// </summary>
        public static EntityRelation Country_UnLocation;
        /// <summary>
        /// CrmRole repeats the fifteen-relation pattern of CfspControlRole with CrmRole.RoleID as
        /// the key side. This includes CrmRole_CrmRoleSetting, which matches against its own
        /// settings table.
        /// </summary>
        public static EntityRelation CrmRole_AccessRights;
        public static EntityRelation CrmRole_CfspControlRoleSetting;
        public static EntityRelation CrmRole_CrmRoleSetting;
        public static EntityRelation CrmRole_CustomsWarehouseRoleSetting;
        public static EntityRelation CrmRole_DepRoleSetting;
        public static EntityRelation CrmRole_ErtsRoleSetting;
        public static EntityRelation CrmRole_ExportAirRoleSetting;
        public static EntityRelation CrmRole_ExportOceanRoleSetting;
        public static EntityRelation CrmRole_ImportAirRoleSetting;
        public static EntityRelation CrmRole_ImportOceanRoleSetting;
        public static EntityRelation CrmRole_JobCostingRoleSetting;
        public static EntityRelation CrmRole_NctsControlRoleSetting;
        public static EntityRelation CrmRole_NctsRoleProfile;
        public static EntityRelation CrmRole_RoleMembership;
        public static EntityRelation CrmRole_StandingDataRoleSetting;
        /// <summary>
        /// CustomsWarehouseRole follows the same fifteen relations, keyed on its RoleID. Its own
        /// settings table also links onward to CustomsWarehouseRoleAuthorisation and to Badge.
        /// </summary>
        public static EntityRelation CustomsWarehouseRole_AccessRights;
        public static EntityRelation CustomsWarehouseRole_CfspControlRoleSetting;
        public static EntityRelation CustomsWarehouseRole_CrmRoleSetting;
        public static EntityRelation CustomsWarehouseRole_CustomsWarehouseRoleSetting;
        public static EntityRelation CustomsWarehouseRole_DepRoleSetting;
        public static EntityRelation CustomsWarehouseRole_ErtsRoleSetting;
        public static EntityRelation CustomsWarehouseRole_ExportAirRoleSetting;
        public static EntityRelation CustomsWarehouseRole_ExportOceanRoleSetting;
        public static EntityRelation CustomsWarehouseRole_ImportAirRoleSetting;
        public static EntityRelation CustomsWarehouseRole_ImportOceanRoleSetting;
        public static EntityRelation CustomsWarehouseRole_JobCostingRoleSetting;
        public static EntityRelation CustomsWarehouseRole_NctsControlRoleSetting;
        public static EntityRelation CustomsWarehouseRole_NctsRoleProfile;
        public static EntityRelation CustomsWarehouseRole_RoleMembership;
        public static EntityRelation CustomsWarehouseRole_StandingDataRoleSetting;
        /// <summary>
        /// Unlike the role relations, this one uses the settings row's CustomsWarehouseRoleID as
        /// the key side, not its RoleID. It matches the same-named column of
        /// CustomsWarehouseRoleAuthorisation, so authorisations hang off a settings row by that
        /// column.
        /// </summary>
        public static EntityRelation CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation;
        /// <summary>
        /// DepRole has sixteen relations, one more than the CfspControlRole pattern. The extra one
        /// matches its RoleID against DepRoleBadge, where the referencing column is named
        /// DepRoleID.
        /// </summary>
        public static EntityRelation DepRole_AccessRights;
        public static EntityRelation DepRole_CfspControlRoleSetting;
        public static EntityRelation DepRole_CrmRoleSetting;
        public static EntityRelation DepRole_CustomsWarehouseRoleSetting;
        /// <summary>
        /// DepRoleBadge.DepRoleID is the referencing side in two relations: here, from
        /// DepRole.RoleID, and in DepRoleSetting_DepRoleBadge, from DepRoleSetting.DepRoleID. A
        /// DepRoleBadge row with DepRoleID 4 matches the DepRole row whose RoleID is 4 and any
        /// DepRoleSetting row whose DepRoleID is 4.
        /// </summary>
        public static EntityRelation DepRole_DepRoleBadge;
        public static EntityRelation DepRole_DepRoleSetting;
        public static EntityRelation DepRole_ErtsRoleSetting;
        public static EntityRelation DepRole_ExportAirRoleSetting;
        public static EntityRelation DepRole_ExportOceanRoleSetting;
        public static EntityRelation DepRole_ImportAirRoleSetting;
        public static EntityRelation DepRole_ImportOceanRoleSetting;
        public static EntityRelation DepRole_JobCostingRoleSetting;
        public static EntityRelation DepRole_NctsControlRoleSetting;
        public static EntityRelation DepRole_NctsRoleProfile;
        public static EntityRelation DepRole_RoleMembership;
        public static EntityRelation DepRole_StandingDataRoleSetting;
        /// <summary>
        /// ErtsRole repeats the fifteen relations keyed on its RoleID. Its settings table is also
        /// the key side for ErtsRoleBadge, through a separate ErtsRoleID column.
        /// </summary>
        public static EntityRelation ErtsRole_AccessRights;
        public static EntityRelation ErtsRole_CfspControlRoleSetting;
        public static EntityRelation ErtsRole_CrmRoleSetting;
        public static EntityRelation ErtsRole_CustomsWarehouseRoleSetting;
        public static EntityRelation ErtsRole_DepRoleSetting;
        public static EntityRelation ErtsRole_ErtsRoleSetting;
        public static EntityRelation ErtsRole_ExportAirRoleSetting;
        public static EntityRelation ErtsRole_ExportOceanRoleSetting;
        public static EntityRelation ErtsRole_ImportAirRoleSetting;
        public static EntityRelation ErtsRole_ImportOceanRoleSetting;
        public static EntityRelation ErtsRole_JobCostingRoleSetting;
        public static EntityRelation ErtsRole_NctsControlRoleSetting;
        public static EntityRelation ErtsRole_NctsRoleProfile;
        public static EntityRelation ErtsRole_RoleMembership;
        public static EntityRelation ErtsRole_StandingDataRoleSetting;
        /// <summary>
        /// The key side is ErtsRoleSetting.ErtsRoleID, not RoleID, matched against
        /// ErtsRoleBadge.ErtsRoleID. The badge rows are also the referencing side of
        /// Badge_ErtsRoleBadge, through their BadgeID.
        /// </summary>
        public static EntityRelation ErtsRoleSetting_ErtsRoleBadge;
        /// <summary>
        /// ExportAirRole has fourteen relations keyed on its RoleID, running from AccessRights
        /// through StandingDataRoleSetting.
        /// </summary>
        public static EntityRelation ExportAirRole_AccessRights;
        public static EntityRelation ExportAirRole_CfspControlRoleSetting;
        public static EntityRelation ExportAirRole_CrmRoleSetting;
        public static EntityRelation ExportAirRole_CustomsWarehouseRoleSetting;
        public static EntityRelation ExportAirRole_ErtsRoleSetting;
        public static EntityRelation ExportAirRole_ExportAirRoleSetting;
        public static EntityRelation ExportAirRole_ExportOceanRoleSetting;
        public static EntityRelation ExportAirRole_ImportAirRoleSetting;
        public static EntityRelation ExportAirRole_ImportOceanRoleSetting;
        public static EntityRelation ExportAirRole_JobCostingRoleSetting;
        public static EntityRelation ExportAirRole_NctsControlRoleSetting;
        public static EntityRelation ExportAirRole_NctsRoleProfile;
        public static EntityRelation ExportAirRole_RoleMembership;
        public static EntityRelation ExportAirRole_StandingDataRoleSetting;
        /// <summary>
        /// ExportAirRoleSetting.ExportAirRoleID is matched against
        /// ExportAirRoleBadge.ExportAirRoleID. Those badge rows also meet Badge through BadgeID, so
        /// each badge row can be followed both to a setting and to a badge.
        /// </summary>
        public static EntityRelation ExportAirRoleSetting_ExportAirRoleBadge;
        public static EntityRelation ExportAirRoleSetting_ExportAirRoleSetting;
        /// <summary>
        /// ExportOceanRole repeats the fifteen relations keyed on its RoleID, including a link to
        /// DepRoleSetting.
        /// </summary>
        public static EntityRelation ExportOceanRole_AccessRights;
        public static EntityRelation ExportOceanRole_CfspControlRoleSetting;
        public static EntityRelation ExportOceanRole_CrmRoleSetting;
        public static EntityRelation ExportOceanRole_CustomsWarehouseRoleSetting;
        public static EntityRelation ExportOceanRole_DepRoleSetting;
        public static EntityRelation ExportOceanRole_ErtsRoleSetting;
        public static EntityRelation ExportOceanRole_ExportAirRoleSetting;
        public static EntityRelation ExportOceanRole_ExportOceanRoleSetting;
        public static EntityRelation ExportOceanRole_ImportAirRoleSetting;
        public static EntityRelation ExportOceanRole_ImportOceanRoleSetting;
        public static EntityRelation ExportOceanRole_JobCostingRoleSetting;
        public static EntityRelation ExportOceanRole_NctsControlRoleSetting;
        public static EntityRelation ExportOceanRole_NctsRoleProfile;
        public static EntityRelation ExportOceanRole_RoleMembership;
        public static EntityRelation ExportOceanRole_StandingDataRoleSetting;
        /// <summary>
        /// This has the same shape as the ExportAir badge relation:
        /// ExportOceanRoleSetting.ExportOceanRoleID is matched against the like-named column of
        /// ExportOceanRoleBadge.
        /// </summary>
        public static EntityRelation ExportOceanRoleSetting_ExportOceanRoleBadge;
        /// <summary>
        /// Gateway.GatewayID is the key side of three relations. AllowedGateway and BadgeGateway
        /// match on a GatewayID column, while NctsControlRoleSetting matches on DefaultGatewayID.
        /// </summary>
        public static EntityRelation Gateway_AllowedGateway;
        public static EntityRelation Gateway_BadgeGateway;
        /// <summary>
        /// NctsControlRoleSetting rows reference a gateway through DefaultGatewayID. A settings row
        /// with DefaultGatewayID 2 matches the Gateway row whose GatewayID is 2. The same rows also
        /// match role tables through RoleID.
        /// </summary>
        public static EntityRelation Gateway_NctsControlRoleSetting;
        /// <summary>
        /// ImportAirRole repeats the fifteen relations keyed on its RoleID.
        /// </summary>
        public static EntityRelation ImportAirRole_AccessRights;
        public static EntityRelation ImportAirRole_CfspControlRoleSetting;
        public static EntityRelation ImportAirRole_CrmRoleSetting;
        public static EntityRelation ImportAirRole_CustomsWarehouseRoleSetting;
        public static EntityRelation ImportAirRole_DepRoleSetting;
        public static EntityRelation ImportAirRole_ErtsRoleSetting;
        public static EntityRelation ImportAirRole_ExportAirRoleSetting;
        public static EntityRelation ImportAirRole_ExportOceanRoleSetting;
        public static EntityRelation ImportAirRole_ImportAirRoleSetting;
        public static EntityRelation ImportAirRole_ImportOceanRoleSetting;
        public static EntityRelation ImportAirRole_JobCostingRoleSetting;
        public static EntityRelation ImportAirRole_NctsControlRoleSetting;
        public static EntityRelation ImportAirRole_NctsRoleProfile;
        public static EntityRelation ImportAirRole_RoleMembership;
        public static EntityRelation ImportAirRole_StandingDataRoleSetting;
        /// <summary>
        /// ImportAirRoleSetting.ImportAirRoleID is matched against
        /// ImportAirRoleBadge.ImportAirRoleID, which gives the badge rows a second parent besides
        /// Badge.
        /// </summary>
        public static EntityRelation ImportAirRoleSetting_ImportAirRoleBadge;
        /// <summary>
        /// ImportOceanRole repeats the fifteen relations keyed on its RoleID.
        /// </summary>
        public static EntityRelation ImportOceanRole_AccessRights;
        public static EntityRelation ImportOceanRole_CfspControlRoleSetting;
        public static EntityRelation ImportOceanRole_CrmRoleSetting;
        public static EntityRelation ImportOceanRole_CustomsWarehouseRoleSetting;
        public static EntityRelation ImportOceanRole_DepRoleSetting;
        public static EntityRelation ImportOceanRole_ErtsRoleSetting;
        public static EntityRelation ImportOceanRole_ExportAirRoleSetting;
        public static EntityRelation ImportOceanRole_ExportOceanRoleSetting;
        public static EntityRelation ImportOceanRole_ImportAirRoleSetting;
        public static EntityRelation ImportOceanRole_ImportOceanRoleSetting;
        public static EntityRelation ImportOceanRole_JobCostingRoleSetting;
        public static EntityRelation ImportOceanRole_NctsControlRoleSetting;
        public static EntityRelation ImportOceanRole_NctsRoleProfile;
        public static EntityRelation ImportOceanRole_RoleMembership;
        public static EntityRelation ImportOceanRole_StandingDataRoleSetting;
        /// <summary>
        /// ImportOceanRoleSetting.ImportOceanRoleID is matched against
        /// ImportOceanRoleBadge.ImportOceanRoleID. Badge_ImportOceanRoleBadge covers the badge side
        /// of the same rows.
        /// </summary>
        public static EntityRelation ImportOceanRoleSetting_ImportOceanRoleBadge;
        /// <summary>
        /// JobCostingRole repeats the fifteen relations keyed on its RoleID.
        /// </summary>
        public static EntityRelation JobCostingRole_AccessRights;
        public static EntityRelation JobCostingRole_CfspControlRoleSetting;
        public static EntityRelation JobCostingRole_CrmRoleSetting;
        public static EntityRelation JobCostingRole_CustomsWarehouseRoleSetting;
        public static EntityRelation JobCostingRole_DepRoleSetting;
        public static EntityRelation JobCostingRole_ErtsRoleSetting;
        public static EntityRelation JobCostingRole_ExportAirRoleSetting;
        public static EntityRelation JobCostingRole_ExportOceanRoleSetting;
        public static EntityRelation JobCostingRole_ImportAirRoleSetting;
        public static EntityRelation JobCostingRole_ImportOceanRoleSetting;
        public static EntityRelation JobCostingRole_JobCostingRoleSetting;
        public static EntityRelation JobCostingRole_NctsControlRoleSetting;
        public static EntityRelation JobCostingRole_NctsRoleProfile;
        public static EntityRelation JobCostingRole_RoleMembership;
        public static EntityRelation JobCostingRole_StandingDataRoleSetting;
        /// <summary>
        /// NctsControlRole repeats the fifteen relations keyed on its RoleID. Its settings table
        /// also references Gateway, through DefaultGatewayID.
        /// </summary>
        public static EntityRelation NctsControlRole_AccessRights;
        public static EntityRelation NctsControlRole_CfspControlRoleSetting;
        public static EntityRelation NctsControlRole_CrmRoleSetting;
        public static EntityRelation NctsControlRole_CustomsWarehouseRoleSetting;
        public static EntityRelation NctsControlRole_DepRoleSetting;
        public static EntityRelation NctsControlRole_ErtsRoleSetting;
        public static EntityRelation NctsControlRole_ExportAirRoleSetting;
        public static EntityRelation NctsControlRole_ExportOceanRoleSetting;
        public static EntityRelation NctsControlRole_ImportAirRoleSetting;
        public static EntityRelation NctsControlRole_ImportOceanRoleSetting;
        public static EntityRelation NctsControlRole_JobCostingRoleSetting;
        public static EntityRelation NctsControlRole_NctsControlRoleSetting;
        public static EntityRelation NctsControlRole_NctsRoleProfile;
        public static EntityRelation NctsControlRole_RoleMembership;
        public static EntityRelation NctsControlRole_StandingDataRoleSetting;
        /// <summary>
        /// NctsProfile.NctsProfileID is the key side for NctsProfileGuarantee and NctsRoleProfile.
        /// NctsProfile rows are themselves the referencing side for ProcedureType and
        /// NctsGuaranteeType at the end of this list.
        /// </summary>
        public static EntityRelation NctsProfile_NctsProfileGuarantee;
        public static EntityRelation NctsProfile_NctsRoleProfile;
        /// <summary>
        /// Organisation.OrganisationID is the key side for fifteen tables: Badge, each of the
        /// twelve role tables, Site and User. Each is matched through a column named
        /// OrganisationID.
        /// </summary>
        public static EntityRelation Organisation_Badge;
        public static EntityRelation Organisation_CfspControlRole;
        public static EntityRelation Organisation_CrmRole;
        public static EntityRelation Organisation_CustomsWarehouseRole;
        public static EntityRelation Organisation_DepRole;
        public static EntityRelation Organisation_ErtsRole;
        public static EntityRelation Organisation_ExportAirRole;
        public static EntityRelation Organisation_ExportOceanRole;
        public static EntityRelation Organisation_ImportAirRole;
        public static EntityRelation Organisation_ImportOceanRole;
        public static EntityRelation Organisation_JobCostingRole;
        public static EntityRelation Organisation_NctsControlRole;
        /// <summary>
        /// Site rows are matched to an Organisation here and to an Address through AddressID in
        /// Address_Site. Site is also a key side itself, for Team and User.
        /// </summary>
        public static EntityRelation Organisation_Site;
        public static EntityRelation Organisation_StandingDataRole;
        /// <summary>
        /// User rows are the referencing side of three relations over three columns: OrganisationID
        /// here, SiteID in Site_User and TeamID in Team_User.
        /// </summary>
        public static EntityRelation Organisation_User;
        /// <summary>
        /// AccessRights rows meet a privilege through PrivilegeID here, and meet a role through
        /// RoleID in the twelve role AccessRights relations.
        /// </summary>
        public static EntityRelation Privilege_AccessRights;
        /// <summary>
        /// Representation.RepresentationID is matched against DefaultRepresentationID in the four
        /// settings tables for ExportAir, ExportOcean, ImportAir and ImportOcean.
        /// </summary>
        public static EntityRelation Representation_ExportAirRoleSetting;
        public static EntityRelation Representation_ExportOceanRoleSetting;
        public static EntityRelation Representation_ImportAirRoleSetting;
        public static EntityRelation Representation_ImportOceanRoleSetting;
        /// <summary>
        /// RoleType.RoleTypeID is the key side for thirteen tables, the twelve role tables and
        /// Privilege, each through a RoleTypeID column.
        /// </summary>
        public static EntityRelation RoleType_CfspControlRole;
        public static EntityRelation RoleType_CrmRole;
        public static EntityRelation RoleType_CustomsWarehouseRole;
        public static EntityRelation RoleType_DepRole;
        public static EntityRelation RoleType_ErtsRole;
        public static EntityRelation RoleType_ExportAirRole;
        public static EntityRelation RoleType_ExportOceanRole;
        public static EntityRelation RoleType_ImportAirRole;
        public static EntityRelation RoleType_ImportOceanRole;
        public static EntityRelation RoleType_JobCostingRole;
        public static EntityRelation RoleType_NctsControlRole;
        /// <summary>
        /// Privilege carries a RoleTypeID, so it sits under RoleType like the role tables do. Its
        /// PrivilegeID is in turn matched by AccessRights.
        /// </summary>
        public static EntityRelation RoleType_Privilege;
        public static EntityRelation RoleType_StandingDataRole;
        /// <summary>
        /// Team rows are matched to a Site here, and Team is itself the key side of Team_User.
        /// </summary>
        public static EntityRelation Site_Team;
        public static EntityRelation Site_User;
        /// <summary>
        /// StandingDataRole repeats the fifteen relations keyed on its RoleID, closing the list of
        /// role kinds.
        /// </summary>
        public static EntityRelation StandingDataRole_AccessRights;
        public static EntityRelation StandingDataRole_CfspControlRoleSetting;
        public static EntityRelation StandingDataRole_CrmRoleSetting;
        public static EntityRelation StandingDataRole_CustomsWarehouseRoleSetting;
        public static EntityRelation StandingDataRole_DepRoleSetting;
        public static EntityRelation StandingDataRole_ErtsRoleSetting;
        public static EntityRelation StandingDataRole_ExportAirRoleSetting;
        public static EntityRelation StandingDataRole_ExportOceanRoleSetting;
        public static EntityRelation StandingDataRole_ImportAirRoleSetting;
        public static EntityRelation StandingDataRole_ImportOceanRoleSetting;
        public static EntityRelation StandingDataRole_JobCostingRoleSetting;
        public static EntityRelation StandingDataRole_NctsControlRoleSetting;
        public static EntityRelation StandingDataRole_NctsRoleProfile;
        public static EntityRelation StandingDataRole_RoleMembership;
        public static EntityRelation StandingDataRole_StandingDataRoleSetting;
        /// <summary>
        /// Team.TeamID is matched against User.TeamID. A User row with TeamID 6 matches the Team
        /// row whose TeamID is 6.
        /// </summary>
        public static EntityRelation Team_User;
        /// <summary>
        /// UnLocation.UnLocationID is the key side for Agent, Badge and Shed, each through a column
        /// named UnLocationID.
        /// </summary>
        public static EntityRelation UnLocation_Agent;
        public static EntityRelation UnLocation_Badge;
        public static EntityRelation UnLocation_Shed;
        /// <summary>
        /// This is the only relation keyed on User: User.UserID against RoleMembership.UserID. It
        /// is the counterpart of the role-side RoleMembership relations, which match on RoleID.
        /// </summary>
        public static EntityRelation User_RoleMembership;
        /// <summary>
        /// These three fields come after User_RoleMembership rather than within the alphabetical
        /// run above. The static constructor assigns them in that same trailing order.
        /// </summary>
        public static EntityRelation DepRoleSetting_DepRoleBadge;
        /// <summary>
        /// ProcedureType.ProcedureTypeID is matched against NctsProfile.DefaultProcedureTypeID, so
        /// the referencing column name differs from the key column name.
        /// </summary>
        public static EntityRelation ProcedureType_NctsProfile;
	    /// <summary>
	    /// NctsGuaranteeType.NctsGuaranteeTypeID is matched against NctsProfile.GuaranteeTypeID,
	    /// another pairing whose two column names differ.
	    /// </summary>
	    public static EntityRelation NctsGuaranteeType_NctsProfile;
		
	    /// <summary>
	    /// The runtime runs this constructor once per application domain, before the first access
	    /// to any static member of EntityRelations, because the class declares it explicitly. It
	    /// assigns the fields in the same order as the field list. Each construction reads static
	    /// column fields of a DataRow class, which first runs that class's own type initializer if
	    /// needed. If any construction throws, the type is marked as failed, and every later
	    /// access, including Initialize, throws TypeInitializationException.
	    /// </summary>
	    static EntityRelations() {
        	// The arguments are, in order, the key columns, the referencing columns, a flag and a
        	// name. The arrays allow several columns per side, but every relation here uses one
        	// column on each side and passes false as the flag. Here, an Organisation row whose
        	// AddressID is 7 matches the Address row whose AddressID is 7.
        	Address_Organisation = new EntityRelation(
			    new EntityColumn[] {
				    AddressDataRow.AddressIDEntityColumn}, new EntityColumn[] {
				    OrganisationDataRow.AddressIDEntityColumn}, false, "Address_Organisation");
		    Address_Site = new EntityRelation(
			    new EntityColumn[] {
				    AddressDataRow.AddressIDEntityColumn}, new EntityColumn[] {
				    SiteDataRow.AddressIDEntityColumn}, false, "Address_Site");
		    // A Badge row with BadgeID 12 and DefaultBadgeID 5 matches the Badge row whose BadgeID
		    // is 5. Both column objects come from BadgeDataRow, so the relation starts and ends in
		    // one table.
		    Badge_Badge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    BadgeDataRow.DefaultBadgeIDEntityColumn}, false, "Badge_Badge");
		    Badge_BadgeFunction = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    BadgeFunctionDataRow.BadgeIDEntityColumn}, false, "Badge_BadgeFunction");
		    Badge_BadgeGateway = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    BadgeGatewayDataRow.BadgeIDEntityColumn}, false, "Badge_BadgeGateway");
		    Badge_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.BadgeIDEntityColumn}, false, "Badge_CustomsWarehouseRoleSetting");
		    Badge_DepRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    DepRoleBadgeDataRow.BadgeIDEntityColumn}, false, "Badge_DepRoleBadge");
		    Badge_ErtsRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleBadgeDataRow.BadgeIDEntityColumn}, false, "Badge_ErtsRoleBadge");
		    Badge_ErtsWarehouseLocation = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    ErtsWarehouseLocationDataRow.BadgeIDEntityColumn}, false, "Badge_ErtsWarehouseLocation");
		    Badge_ExportAirRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleBadgeDataRow.BadgeIDEntityColumn}, false, "Badge_ExportAirRoleBadge");
		    Badge_ExportOceanRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleBadgeDataRow.BadgeIDEntityColumn}, false, "Badge_ExportOceanRoleBadge");
		    Badge_ImportAirRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleBadgeDataRow.BadgeIDEntityColumn}, false, "Badge_ImportAirRoleBadge");
		    Badge_ImportOceanRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeDataRow.BadgeIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleBadgeDataRow.BadgeIDEntityColumn}, false, "Badge_ImportOceanRoleBadge");
		    // Both column objects are named BadgeFunctionsID, but they belong to two row types,
		    // BadgeFunctionsDataRow and BadgeFunctionDataRow, whose names differ only by a
		    // trailing s. The relation is fixed by which class each column object comes from.
		    BadgeFunctions_BadgeFunction = new EntityRelation(
			    new EntityColumn[] {
				    BadgeFunctionsDataRow.BadgeFunctionsIDEntityColumn}, new EntityColumn[] {
				    BadgeFunctionDataRow.BadgeFunctionsIDEntityColumn}, false, "BadgeFunctions_BadgeFunction");
		    BadgeFunctions_BadgeTypeFunctions = new EntityRelation(
			    new EntityColumn[] {
				    BadgeFunctionsDataRow.BadgeFunctionsIDEntityColumn}, new EntityColumn[] {
				    BadgeTypeFunctionsDataRow.BadgeFunctionsIDEntityColumn}, false, "BadgeFunctions_BadgeTypeFunctions");
		    BadgeMode_Badge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeModeDataRow.BadgeModeIDEntityColumn}, new EntityColumn[] {
				    BadgeDataRow.BadgeModeIDEntityColumn}, false, "BadgeMode_Badge");
		    // The referencing column is AllowedGatewayDataRow.BadgeTypeID. The same table's
		    // GatewayID is used later by the Gateway_AllowedGateway construction.
		    BadgeType_AllowedGateway = new EntityRelation(
			    new EntityColumn[] {
				    BadgeTypeDataRow.BadgeTypeIDEntityColumn}, new EntityColumn[] {
				    AllowedGatewayDataRow.BadgeTypeIDEntityColumn}, false, "BadgeType_AllowedGateway");
		    BadgeType_Badge = new EntityRelation(
			    new EntityColumn[] {
				    BadgeTypeDataRow.BadgeTypeIDEntityColumn}, new EntityColumn[] {
				    BadgeDataRow.BadgeTypeIDEntityColumn}, false, "BadgeType_Badge");
		    BadgeType_BadgeTypeFunctions = new EntityRelation(
			    new EntityColumn[] {
				    BadgeTypeDataRow.BadgeTypeIDEntityColumn}, new EntityColumn[] {
				    BadgeTypeFunctionsDataRow.BadgeTypeIDEntityColumn}, false, "BadgeType_BadgeTypeFunctions");
		    // ExportAirRoleSetting rows are the referencing side through several columns in this
		    // constructor. Among them are BifaTradingConditionsID here, RoleID in the role
		    // relations, and DefaultRepresentationID in Representation_ExportAirRoleSetting.
		    BifaTradingCondition_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    BifaTradingConditionDataRow.BifaTradingConditionIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.BifaTradingConditionsIDEntityColumn}, false, "BifaTradingCondition_ExportAirRoleSetting");
		    // The role relations that follow read the key column from the role's DataRow class and
		    // the referencing column from the target table's RoleID. Here RoleID appears on both
		    // sides, so an AccessRights row with RoleID 8 matches the CfspControlRole row whose
		    // RoleID is 8.
		    CfspControlRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "CfspControlRole_AccessRights");
		    CfspControlRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_CfspControlRoleSetting");
		    CfspControlRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_CrmRoleSetting");
		    CfspControlRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_CustomsWarehouseRoleSetting");
		    CfspControlRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_DepRoleSetting");
		    CfspControlRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_ErtsRoleSetting");
		    CfspControlRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_ExportAirRoleSetting");
		    CfspControlRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_ExportOceanRoleSetting");
		    CfspControlRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_ImportAirRoleSetting");
		    CfspControlRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_ImportOceanRoleSetting");
		    CfspControlRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_JobCostingRoleSetting");
		    CfspControlRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_NctsControlRoleSetting");
		    CfspControlRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "CfspControlRole_NctsRoleProfile");
		    CfspControlRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "CfspControlRole_RoleMembership");
		    CfspControlRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CfspControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "CfspControlRole_StandingDataRoleSetting");
		    // CountryDataRow.CountryIDEntityColumn is passed as the key side in five constructions
		    // in a row. Each one wraps the same static column field in a new one-element array.
		    Country_Address = new EntityRelation(
			    new EntityColumn[] {
				    CountryDataRow.CountryIDEntityColumn}, new EntityColumn[] {
				    AddressDataRow.CountryIDEntityColumn}, false, "Country_Address");
		    Country_Agent = new EntityRelation(
			    new EntityColumn[] {
				    CountryDataRow.CountryIDEntityColumn}, new EntityColumn[] {
				    AgentDataRow.CountryIDEntityColumn}, false, "Country_Agent");
		    Country_EuCustomsOffice = new EntityRelation(
			    new EntityColumn[] {
				    CountryDataRow.CountryIDEntityColumn}, new EntityColumn[] {
				    EuCustomsOfficeDataRow.CountryIDEntityColumn}, false, "Country_EuCustomsOffice");
		    Country_Shed = new EntityRelation(
			    new EntityColumn[] {
				    CountryDataRow.CountryIDEntityColumn}, new EntityColumn[] {
				    ShedDataRow.CountryIDEntityColumn}, false, "Country_Shed");
		    Country_UnLocation = new EntityRelation(
			    new EntityColumn[] {
				    CountryDataRow.CountryIDEntityColumn}, new EntityColumn[] {
				    UnLocationDataRow.CountryIDEntityColumn}, false, "Country_UnLocation");
		    CrmRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "CrmRole_AccessRights");
		    CrmRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_CfspControlRoleSetting");
		    CrmRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_CrmRoleSetting");
		    CrmRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_CustomsWarehouseRoleSetting");
		    CrmRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_DepRoleSetting");
		    CrmRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_ErtsRoleSetting");
		    CrmRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_ExportAirRoleSetting");
		    CrmRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_ExportOceanRoleSetting");
		    CrmRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_ImportAirRoleSetting");
		    CrmRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_ImportOceanRoleSetting");
		    CrmRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_JobCostingRoleSetting");
		    CrmRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_NctsControlRoleSetting");
		    CrmRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "CrmRole_NctsRoleProfile");
		    CrmRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "CrmRole_RoleMembership");
		    CrmRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CrmRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "CrmRole_StandingDataRoleSetting");
		    CustomsWarehouseRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_AccessRights");
		    CustomsWarehouseRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_CfspControlRoleSetting");
		    CustomsWarehouseRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_CrmRoleSetting");
		    CustomsWarehouseRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_CustomsWarehouseRoleSetting");
		    CustomsWarehouseRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_DepRoleSetting");
		    CustomsWarehouseRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_ErtsRoleSetting");
		    CustomsWarehouseRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_ExportAirRoleSetting");
		    CustomsWarehouseRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_ExportOceanRoleSetting");
		    CustomsWarehouseRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_ImportAirRoleSetting");
		    CustomsWarehouseRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_ImportOceanRoleSetting");
		    CustomsWarehouseRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_JobCostingRoleSetting");
		    CustomsWarehouseRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_NctsControlRoleSetting");
		    CustomsWarehouseRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_NctsRoleProfile");
		    CustomsWarehouseRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_RoleMembership");
		    CustomsWarehouseRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "CustomsWarehouseRole_StandingDataRoleSetting");
		    // The key column here comes from the settings table,
		    // CustomsWarehouseRoleSettingDataRow, not from the role table. That is why it is
		    // CustomsWarehouseRoleID rather than RoleID.
		    CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation = new EntityRelation(
			    new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.CustomsWarehouseRoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleAuthorisationDataRow.CustomsWarehouseRoleIDEntityColumn}, false, "CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation");
		    DepRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "DepRole_AccessRights");
		    DepRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_CfspControlRoleSetting");
		    DepRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_CrmRoleSetting");
		    DepRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_CustomsWarehouseRoleSetting");
		    // The key side is DepRole.RoleID, but the referencing column is
		    // DepRoleBadge.DepRoleID. This is the one RoleID-keyed relation whose referencing
		    // column is not named RoleID.
		    DepRole_DepRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleBadgeDataRow.DepRoleIDEntityColumn}, false, "DepRole_DepRoleBadge");
		    DepRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_DepRoleSetting");
		    DepRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_ErtsRoleSetting");
		    DepRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_ExportAirRoleSetting");
		    DepRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_ExportOceanRoleSetting");
		    DepRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_ImportAirRoleSetting");
		    DepRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_ImportOceanRoleSetting");
		    DepRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_JobCostingRoleSetting");
		    DepRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_NctsControlRoleSetting");
		    DepRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "DepRole_NctsRoleProfile");
		    DepRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "DepRole_RoleMembership");
		    DepRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "DepRole_StandingDataRoleSetting");
		    ErtsRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "ErtsRole_AccessRights");
		    ErtsRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_CfspControlRoleSetting");
		    ErtsRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_CrmRoleSetting");
		    ErtsRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_CustomsWarehouseRoleSetting");
		    ErtsRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_DepRoleSetting");
		    ErtsRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_ErtsRoleSetting");
		    ErtsRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_ExportAirRoleSetting");
		    ErtsRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_ExportOceanRoleSetting");
		    ErtsRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_ImportAirRoleSetting");
		    ErtsRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_ImportOceanRoleSetting");
		    ErtsRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_JobCostingRoleSetting");
		    ErtsRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_NctsControlRoleSetting");
		    ErtsRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "ErtsRole_NctsRoleProfile");
		    ErtsRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "ErtsRole_RoleMembership");
		    ErtsRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "ErtsRole_StandingDataRoleSetting");
		    // ErtsRoleBadgeDataRow supplies two columns: the ErtsRoleID column used here and the
		    // BadgeID column used by Badge_ErtsRoleBadge.
		    ErtsRoleSetting_ErtsRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    ErtsRoleSettingDataRow.ErtsRoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleBadgeDataRow.ErtsRoleIDEntityColumn}, false, "ErtsRoleSetting_ErtsRoleBadge");
		    ExportAirRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "ExportAirRole_AccessRights");
		    ExportAirRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_CfspControlRoleSetting");
		    ExportAirRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_CrmRoleSetting");
		    ExportAirRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_CustomsWarehouseRoleSetting");
		    ExportAirRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_ErtsRoleSetting");
		    ExportAirRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_ExportAirRoleSetting");
		    ExportAirRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_ExportOceanRoleSetting");
		    ExportAirRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_ImportAirRoleSetting");
		    ExportAirRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_ImportOceanRoleSetting");
		    ExportAirRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_JobCostingRoleSetting");
		    ExportAirRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_NctsControlRoleSetting");
		    ExportAirRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "ExportAirRole_NctsRoleProfile");
		    ExportAirRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "ExportAirRole_RoleMembership");
		    ExportAirRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportAirRole_StandingDataRoleSetting");
		    // The key side comes from ExportAirRoleSettingDataRow.ExportAirRoleID. A badge row
		    // with ExportAirRoleID 3 therefore matches settings rows whose ExportAirRoleID is 3,
		    // not a role row whose RoleID is 3.
		    ExportAirRoleSetting_ExportAirRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleSettingDataRow.ExportAirRoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleBadgeDataRow.ExportAirRoleIDEntityColumn}, false, "ExportAirRoleSetting_ExportAirRoleBadge");
		    ExportAirRoleSetting_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportAirRoleSettingDataRow.ExportAirRoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.ExportAirRoleIDEntityColumn}, false, "ExportAirRoleSetting_ExportAirRoleSetting");
		    ExportOceanRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_AccessRights");
		    ExportOceanRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_CfspControlRoleSetting");
		    ExportOceanRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_CrmRoleSetting");
		    ExportOceanRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_CustomsWarehouseRoleSetting");
		    ExportOceanRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_DepRoleSetting");
		    ExportOceanRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_ErtsRoleSetting");
		    ExportOceanRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_ExportAirRoleSetting");
		    ExportOceanRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_ExportOceanRoleSetting");
		    ExportOceanRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_ImportAirRoleSetting");
		    ExportOceanRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_ImportOceanRoleSetting");
		    ExportOceanRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_JobCostingRoleSetting");
		    ExportOceanRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_NctsControlRoleSetting");
		    ExportOceanRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_NctsRoleProfile");
		    ExportOceanRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_RoleMembership");
		    ExportOceanRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "ExportOceanRole_StandingDataRoleSetting");
		    ExportOceanRoleSetting_ExportOceanRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.ExportOceanRoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleBadgeDataRow.ExportOceanRoleIDEntityColumn}, false, "ExportOceanRoleSetting_ExportOceanRoleBadge");
		    // Gateway_AllowedGateway and Gateway_BadgeGateway both read
		    // GatewayDataRow.GatewayIDEntityColumn as their key side, matched against the
		    // GatewayID column of each link table.
		    Gateway_AllowedGateway = new EntityRelation(
			    new EntityColumn[] {
				    GatewayDataRow.GatewayIDEntityColumn}, new EntityColumn[] {
				    AllowedGatewayDataRow.GatewayIDEntityColumn}, false, "Gateway_AllowedGateway");
		    Gateway_BadgeGateway = new EntityRelation(
			    new EntityColumn[] {
				    GatewayDataRow.GatewayIDEntityColumn}, new EntityColumn[] {
				    BadgeGatewayDataRow.GatewayIDEntityColumn}, false, "Gateway_BadgeGateway");
		    // The referencing column is DefaultGatewayIDEntityColumn, not a GatewayID column. This
		    // relation therefore looks at a different field of NctsControlRoleSetting than the
		    // RoleID used by the role relations.
		    Gateway_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    GatewayDataRow.GatewayIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.DefaultGatewayIDEntityColumn}, false, "Gateway_NctsControlRoleSetting");
		    ImportAirRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "ImportAirRole_AccessRights");
		    ImportAirRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_CfspControlRoleSetting");
		    ImportAirRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_CrmRoleSetting");
		    ImportAirRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_CustomsWarehouseRoleSetting");
		    ImportAirRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_DepRoleSetting");
		    ImportAirRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_ErtsRoleSetting");
		    ImportAirRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_ExportAirRoleSetting");
		    ImportAirRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_ExportOceanRoleSetting");
		    ImportAirRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_ImportAirRoleSetting");
		    ImportAirRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_ImportOceanRoleSetting");
		    ImportAirRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_JobCostingRoleSetting");
		    ImportAirRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_NctsControlRoleSetting");
		    ImportAirRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "ImportAirRole_NctsRoleProfile");
		    ImportAirRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "ImportAirRole_RoleMembership");
		    ImportAirRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportAirRole_StandingDataRoleSetting");
		    ImportAirRoleSetting_ImportAirRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    ImportAirRoleSettingDataRow.ImportAirRoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleBadgeDataRow.ImportAirRoleIDEntityColumn}, false, "ImportAirRoleSetting_ImportAirRoleBadge");
		    ImportOceanRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_AccessRights");
		    ImportOceanRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_CfspControlRoleSetting");
		    ImportOceanRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_CrmRoleSetting");
		    ImportOceanRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_CustomsWarehouseRoleSetting");
		    ImportOceanRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_DepRoleSetting");
		    ImportOceanRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_ErtsRoleSetting");
		    ImportOceanRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_ExportAirRoleSetting");
		    ImportOceanRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_ExportOceanRoleSetting");
		    ImportOceanRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_ImportAirRoleSetting");
		    ImportOceanRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_ImportOceanRoleSetting");
		    ImportOceanRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_JobCostingRoleSetting");
		    ImportOceanRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_NctsControlRoleSetting");
		    ImportOceanRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_NctsRoleProfile");
		    ImportOceanRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_RoleMembership");
		    ImportOceanRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "ImportOceanRole_StandingDataRoleSetting");
		    ImportOceanRoleSetting_ImportOceanRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.ImportOceanRoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleBadgeDataRow.ImportOceanRoleIDEntityColumn}, false, "ImportOceanRoleSetting_ImportOceanRoleBadge");
		    JobCostingRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "JobCostingRole_AccessRights");
		    JobCostingRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_CfspControlRoleSetting");
		    JobCostingRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_CrmRoleSetting");
		    JobCostingRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_CustomsWarehouseRoleSetting");
		    JobCostingRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_DepRoleSetting");
		    JobCostingRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_ErtsRoleSetting");
		    JobCostingRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_ExportAirRoleSetting");
		    JobCostingRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_ExportOceanRoleSetting");
		    JobCostingRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_ImportAirRoleSetting");
		    JobCostingRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_ImportOceanRoleSetting");
		    JobCostingRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_JobCostingRoleSetting");
		    JobCostingRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_NctsControlRoleSetting");
		    JobCostingRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "JobCostingRole_NctsRoleProfile");
		    JobCostingRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "JobCostingRole_RoleMembership");
		    JobCostingRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    JobCostingRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "JobCostingRole_StandingDataRoleSetting");
		    NctsControlRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "NctsControlRole_AccessRights");
		    NctsControlRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_CfspControlRoleSetting");
		    NctsControlRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_CrmRoleSetting");
		    NctsControlRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_CustomsWarehouseRoleSetting");
		    NctsControlRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_DepRoleSetting");
		    NctsControlRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_ErtsRoleSetting");
		    NctsControlRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_ExportAirRoleSetting");
		    NctsControlRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_ExportOceanRoleSetting");
		    NctsControlRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_ImportAirRoleSetting");
		    NctsControlRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_ImportOceanRoleSetting");
		    NctsControlRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_JobCostingRoleSetting");
		    NctsControlRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_NctsControlRoleSetting");
		    NctsControlRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "NctsControlRole_NctsRoleProfile");
		    NctsControlRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "NctsControlRole_RoleMembership");
		    NctsControlRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    NctsControlRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "NctsControlRole_StandingDataRoleSetting");
		    // NctsProfileGuarantee and NctsRoleProfile both carry an NctsProfileIDEntityColumn,
		    // which is paired with the same-named key column of NctsProfileDataRow.
		    NctsProfile_NctsProfileGuarantee = new EntityRelation(
			    new EntityColumn[] {
				    NctsProfileDataRow.NctsProfileIDEntityColumn}, new EntityColumn[] {
				    NctsProfileGuaranteeDataRow.NctsProfileIDEntityColumn}, false, "NctsProfile_NctsProfileGuarantee");
		    NctsProfile_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    NctsProfileDataRow.NctsProfileIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.NctsProfileIDEntityColumn}, false, "NctsProfile_NctsRoleProfile");
		    // The Organisation relations all use OrganisationDataRow.OrganisationIDEntityColumn as
		    // the key side. A role row with OrganisationID 1 matches Organisation 1 only through
		    // the relation for its own role table.
		    Organisation_Badge = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    BadgeDataRow.OrganisationIDEntityColumn}, false, "Organisation_Badge");
		    Organisation_CfspControlRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_CfspControlRole");
		    Organisation_CrmRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    CrmRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_CrmRole");
		    Organisation_CustomsWarehouseRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_CustomsWarehouseRole");
		    Organisation_DepRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    DepRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_DepRole");
		    Organisation_ErtsRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_ErtsRole");
		    Organisation_ExportAirRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_ExportAirRole");
		    Organisation_ExportOceanRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_ExportOceanRole");
		    Organisation_ImportAirRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_ImportAirRole");
		    Organisation_ImportOceanRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_ImportOceanRole");
		    Organisation_JobCostingRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_JobCostingRole");
		    Organisation_NctsControlRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_NctsControlRole");
		    Organisation_Site = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    SiteDataRow.OrganisationIDEntityColumn}, false, "Organisation_Site");
		    Organisation_StandingDataRole = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleDataRow.OrganisationIDEntityColumn}, false, "Organisation_StandingDataRole");
		    Organisation_User = new EntityRelation(
			    new EntityColumn[] {
				    OrganisationDataRow.OrganisationIDEntityColumn}, new EntityColumn[] {
				    UserDataRow.OrganisationIDEntityColumn}, false, "Organisation_User");
		    // PrivilegeDataRow.PrivilegeIDEntityColumn pairs with
		    // AccessRightsDataRow.PrivilegeIDEntityColumn. The AccessRights RoleID column used
		    // earlier is a separate field of the same rows.
		    Privilege_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    PrivilegeDataRow.PrivilegeIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.PrivilegeIDEntityColumn}, false, "Privilege_AccessRights");
		    // Each of the four Representation constructions pairs RepresentationID with a
		    // DefaultRepresentationIDEntityColumn taken from one settings DataRow class.
		    Representation_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    RepresentationDataRow.RepresentationIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.DefaultRepresentationIDEntityColumn}, false, "Representation_ExportAirRoleSetting");
		    Representation_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    RepresentationDataRow.RepresentationIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.DefaultRepresentationIDEntityColumn}, false, "Representation_ExportOceanRoleSetting");
		    Representation_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    RepresentationDataRow.RepresentationIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.DefaultRepresentationIDEntityColumn}, false, "Representation_ImportAirRoleSetting");
		    Representation_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    RepresentationDataRow.RepresentationIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.DefaultRepresentationIDEntityColumn}, false, "Representation_ImportOceanRoleSetting");
		    // The RoleType constructions pair RoleTypeDataRow.RoleTypeIDEntityColumn with the
		    // RoleTypeID column of each role DataRow class. A CfspControlRole row with RoleTypeID
		    // 2 matches RoleType 2.
		    RoleType_CfspControlRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_CfspControlRole");
		    RoleType_CrmRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    CrmRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_CrmRole");
		    RoleType_CustomsWarehouseRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_CustomsWarehouseRole");
		    RoleType_DepRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    DepRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_DepRole");
		    RoleType_ErtsRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_ErtsRole");
		    RoleType_ExportAirRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_ExportAirRole");
		    RoleType_ExportOceanRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_ExportOceanRole");
		    RoleType_ImportAirRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_ImportAirRole");
		    RoleType_ImportOceanRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_ImportOceanRole");
		    RoleType_JobCostingRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_JobCostingRole");
		    RoleType_NctsControlRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_NctsControlRole");
		    // This is the one RoleType construction whose referencing side is not a role table: it
		    // uses PrivilegeDataRow.RoleTypeIDEntityColumn.
		    RoleType_Privilege = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    PrivilegeDataRow.RoleTypeIDEntityColumn}, false, "RoleType_Privilege");
		    RoleType_StandingDataRole = new EntityRelation(
			    new EntityColumn[] {
				    RoleTypeDataRow.RoleTypeIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleDataRow.RoleTypeIDEntityColumn}, false, "RoleType_StandingDataRole");
		    // The Site constructions take SiteDataRow.SiteIDEntityColumn as the key side against
		    // TeamDataRow and UserDataRow, each through a SiteID column.
		    Site_Team = new EntityRelation(
			    new EntityColumn[] {
				    SiteDataRow.SiteIDEntityColumn}, new EntityColumn[] {
				    TeamDataRow.SiteIDEntityColumn}, false, "Site_Team");
		    Site_User = new EntityRelation(
			    new EntityColumn[] {
				    SiteDataRow.SiteIDEntityColumn}, new EntityColumn[] {
				    UserDataRow.SiteIDEntityColumn}, false, "Site_User");
		    StandingDataRole_AccessRights = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    AccessRightsDataRow.RoleIDEntityColumn}, false, "StandingDataRole_AccessRights");
		    StandingDataRole_CfspControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CfspControlRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_CfspControlRoleSetting");
		    StandingDataRole_CrmRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CrmRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_CrmRoleSetting");
		    StandingDataRole_CustomsWarehouseRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    CustomsWarehouseRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_CustomsWarehouseRoleSetting");
		    StandingDataRole_DepRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_DepRoleSetting");
		    StandingDataRole_ErtsRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ErtsRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_ErtsRoleSetting");
		    StandingDataRole_ExportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_ExportAirRoleSetting");
		    StandingDataRole_ExportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ExportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_ExportOceanRoleSetting");
		    StandingDataRole_ImportAirRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportAirRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_ImportAirRoleSetting");
		    StandingDataRole_ImportOceanRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    ImportOceanRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_ImportOceanRoleSetting");
		    StandingDataRole_JobCostingRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    JobCostingRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_JobCostingRoleSetting");
		    StandingDataRole_NctsControlRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsControlRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_NctsControlRoleSetting");
		    StandingDataRole_NctsRoleProfile = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    NctsRoleProfileDataRow.RoleIDEntityColumn}, false, "StandingDataRole_NctsRoleProfile");
		    StandingDataRole_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.RoleIDEntityColumn}, false, "StandingDataRole_RoleMembership");
		    StandingDataRole_StandingDataRoleSetting = new EntityRelation(
			    new EntityColumn[] {
				    StandingDataRoleDataRow.RoleIDEntityColumn}, new EntityColumn[] {
				    StandingDataRoleSettingDataRow.RoleIDEntityColumn}, false, "StandingDataRole_StandingDataRoleSetting");
		    Team_User = new EntityRelation(
			    new EntityColumn[] {
				    TeamDataRow.TeamIDEntityColumn}, new EntityColumn[] {
				    UserDataRow.TeamIDEntityColumn}, false, "Team_User");
		    UnLocation_Agent = new EntityRelation(
			    new EntityColumn[] {
				    UnLocationDataRow.UnLocationIDEntityColumn}, new EntityColumn[] {
				    AgentDataRow.UnLocationIDEntityColumn}, false, "UnLocation_Agent");
		    UnLocation_Badge = new EntityRelation(
			    new EntityColumn[] {
				    UnLocationDataRow.UnLocationIDEntityColumn}, new EntityColumn[] {
				    BadgeDataRow.UnLocationIDEntityColumn}, false, "UnLocation_Badge");
		    UnLocation_Shed = new EntityRelation(
			    new EntityColumn[] {
				    UnLocationDataRow.UnLocationIDEntityColumn}, new EntityColumn[] {
				    ShedDataRow.UnLocationIDEntityColumn}, false, "UnLocation_Shed");
		    // Together with the role-side RoleID relations, this lets one RoleMembership row be
		    // followed both ways. A row with UserID 5 and RoleID 8 matches User 5 here and any
		    // role row whose RoleID is 8 there.
		    User_RoleMembership = new EntityRelation(
			    new EntityColumn[] {
				    UserDataRow.UserIDEntityColumn}, new EntityColumn[] {
				    RoleMembershipDataRow.UserIDEntityColumn}, false, "User_RoleMembership");
		    // This is built after User_RoleMembership, in the same order as the fields. The key
		    // side is the settings row's DepRoleID, not its RoleID, and the DepRoleBadge DepRoleID
		    // column is shared with DepRole_DepRoleBadge.
		    DepRoleSetting_DepRoleBadge = new EntityRelation(
			    new EntityColumn[] {
				    DepRoleSettingDataRow.DepRoleIDEntityColumn}, new EntityColumn[] {
				    DepRoleBadgeDataRow.DepRoleIDEntityColumn}, false, "DepRoleSetting_DepRoleBadge");
		    // The referencing column is DefaultProcedureTypeIDEntityColumn on NctsProfileDataRow.
		    // An NctsProfile row with DefaultProcedureTypeID 3 matches ProcedureType 3.
		    ProcedureType_NctsProfile = new EntityRelation(
			    new EntityColumn[] {
				    ProcedureTypeDataRow.ProcedureTypeIDEntityColumn}, new EntityColumn[] {
				    NctsProfileDataRow.DefaultProcedureTypeIDEntityColumn}, false, "ProcedureType_NctsProfile");
		    // This is the last construction in the constructor.
		    // NctsProfileDataRow.GuaranteeTypeIDEntityColumn is the referencing side, so an
		    // NctsProfile row with GuaranteeTypeID 1 matches NctsGuaranteeType 1.
		    NctsGuaranteeType_NctsProfile = new EntityRelation(
			    new EntityColumn[] {
				    NctsGuaranteeTypeDataRow.NctsGuaranteeTypeIDEntityColumn}, new EntityColumn[] {
				    NctsProfileDataRow.GuaranteeTypeIDEntityColumn}, false, "NctsGuaranteeType_NctsProfile");
        }

        /// <summary>
        /// The method has no body. Calling it is still a static member access, which makes the
        /// runtime run the static constructor if it has not run yet. A caller can therefore build
        /// every relation, and surface any initialization failure, at a chosen point such as
        /// startup rather than on the first field read. Later calls do nothing.
        /// </summary>
        public static void Initialize() {
        }
	}
}
