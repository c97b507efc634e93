/*
 * Holds the string constants shared across the assembly: identifier names for users, sites, roles
 * and badges, namespace-qualified role controller class names, user-facing messages and format
 * strings, and the names of NCTS profile rules.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Constants used for types in this assembly
	/// </summary>
	internal static class SecurityObjectModelConstants
	{
		#region User

		/// <summary>
		/// Identifier names for the user's own key and its team; each value matches its constant
		/// name.
		/// </summary>
		internal const string UserID = "UserID";
		internal const string TeamID = "TeamID";

		#endregion

		#region BaseSite

		internal const string SiteID = "SiteID";
		internal const string AddressID = "AddressID";

		#endregion

		#region RoleData

		/// <summary>
		/// Unlike the other role identifiers, the membership key is the bare name "ID", not
		/// "RoleMembershipID".
		/// </summary>
		internal const string RoleMembershipID = "ID";
		internal const string RoleID = "RoleID";
		internal const string RolePrivilegeID = "RolePrivilegeID";
		internal const string RoleConfigurationProfileID = "RoleConfigurationProfileID";
		internal const string AccessRightsID = "AccessRightsID";
		/// <summary>
		/// The role-kind identifiers line up by name with the controller constants below, though
		/// StandingData and Crm have controllers but no identifier here.
		/// </summary>
		internal const string NctsControlRoleID = "NctsControlRoleID";
		internal const string JobCostingRoleID = "JobCostingRoleID";
		internal const string ImportOceanRoleID = "ImportOceanRoleID";
		internal const string ImportAirRoleID = "ImportAirRoleID";
		internal const string ExportOceanRoleID = "ExportOceanRoleID";
		internal const string ExportAirRoleID = "ExportAirRoleID";
		internal const string ErtsRoleID = "ErtsRoleID";
		internal const string DepRoleID = "DepRoleID";
		internal const string CustomsWarehouseRoleID = "CustomsWarehouseRoleID";
		internal const string CfspControlRoleID = "CfspControlRoleID";

		#endregion

		#region Badge

		internal const string BadgeID = "BadgeID";
		internal const string BadgeGatewayID = "BadgeGatewayID";
		internal const string GatewayID = "GatewayID";
		internal const string Rights = "Rights";
		internal const string Team = "Team";
		internal const string Agent = "Agent";
		/// <summary>
		/// Holds the short badge type code "DEP" rather than a key-style name like the constants
		/// above it.
		/// </summary>
		internal const string DepBadgeType = "DEP";

		#endregion

		#region Controllers

		/// <summary>
		/// Each value is a full namespace-qualified class name held as a plain string, so the
		/// compiler does not catch a rename or move of one of those classes, and the matching
		/// string must be edited by hand.
		/// </summary>
		internal const string CfspController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.CfspRoleController";
		internal const string CrmController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.CrmRoleController";
		internal const string CustomsWarehouseController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.CustomsWarehouseRoleController";
		internal const string DepController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.DepRoleController";
		internal const string ErtsController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ErtsRoleController";
		internal const string ExportAirController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ExportAirRoleController";
		internal const string ExportOceanController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ExportOceanRoleController";
		internal const string ImportAirController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ImportAirRoleController";
		internal const string ImportOceanController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ImportOceanRoleController";
		internal const string JobCostingController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.JobCostingRoleController";
		internal const string NctsControlController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.NctsControlRoleController";
		internal const string StandingDataController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.StandingDataRoleController";

		#endregion

		#region Return messages

		/// <summary>
		/// Fixed message texts; InvalidUserName states the rule that a user name may not contain
		/// spaces.
		/// </summary>
		internal const string NoRoleTypeSpecified = "No role type specified";
		internal const string ClassDoesNotImplementIRole = "Class does not implement IRole";
		internal const string UnableToLocateSpecificRoleType = "Unable to locate specific Role Type";
		internal const string InvalidUserName = "User Name cannot contain any spaces";
		internal const string InvalidBadgeCodeType = "The badge has an invalid badge type";
		internal const string BadgeAlreadyAssociated = "Badge already associated to this object";
		/// <summary>
		/// Format strings with one placeholder for string.Format; for example NewX with "Role"
		/// gives "New Role", and EmptyStringFormat with any value gives just that value's text.
		/// </summary>
		internal const string NewX = "New {0}";
		internal const string EmptyStringFormat = "{0}";
		/// <summary>
		/// The {0} placeholder takes a type name, giving for example "...is not of type Role".
		/// </summary>
		internal const string CompareToFailedMessage = "Comparison failed because object to compare to is not of type {0}";
		/// <summary>
		/// Two-letter ISO 3166 country code for the United Kingdom.
		/// </summary>
		internal const string UnitedKingdomIsoCode = "GB";
		/// <summary>
		/// Standard .NET numeric format specifier for lowercase hexadecimal, so
		/// 255.ToString(ToHexString) gives "ff".
		/// </summary>
		internal const string ToHexString = "x";
		#endregion

        #region NctsProfile

        /// <summary>
        /// Rule-name strings for NCTS profile checks; callers see the string value, not the
        /// constant name, so NctsProfileNextSerialNumberIsMandatoryRuleName yields
        /// "NextSerialNumberIsRequiredRule".
        /// </summary>
        internal const string NctsProfileDescriptionMandatoryRuleName = "DescriptionMandatoryRule";
        internal const string NctsProfileCustomsOfficeCodeInValidRuleName = "CustomsOfficeCodeInValidRule";
        internal const string NctsProfileCustomsOfficeCodeMandatoryRuleName = "CustomsOfficeCodeMandatoryRule";
        internal const string NctsProfileAgreedLocationOfGoodsRequiredRuleName = "AgreedLocationOfGoodsRequiredRule";
        internal const string NctsProfileAgreedLocationOfGoodsCodeRequiredRuleName = "AgreedLocationOfGoodsCodeRequiredRule";
        internal const string NctsProfileCustomsSubPlaceRequiredRuleName = "CustomsSubPlaceRequiredRule";
        internal const string NctsProfileAuthorisedGoodsLocationCodeRequiredRuleName = "AuthorisedGoodsLocationCodeRequiredRule";
        internal const string NctsProfileResultsDaysRequiredRuleName = "ResultsDaysRequiredRule";
        internal const string NctsProfileDefaultPackageKindValidRuleName = "DefaultPackageKindValidRule";
        internal const string NctsProfileGuaranteeRequiredRuleName = "GuaranteeRequiredRule";
        internal const string NctsProfileSenderTinRequiredRuleName = "SenderTinRequiredRule";
        
        internal const string NctsProfileAuthorisedConsigneeOrConsignorRequiredForDefaultProcedureRuleName =
            "AuthorisedConsigneeOrConsignorRequiredForDefaultProcedureRule";
        internal const string NctsProfileAuthorisedConsignorNameIsMandatoryRuleName = "AuthorisedConsignorNameIsREquiredRule";
        internal const string NctsProfileBusinessContinuityAuthorisationNumberIsMandatoryRuleName =
            "BusinessContinuityAuthorisationNumberIsRequiredRule";
        internal const string NctsProfileNextSerialNumberIsMandatoryRuleName = "NextSerialNumberIsRequiredRule";
        internal const string NctsProfileEndSerialNumberIsMandatoryRuleName = "EndSerialNumberIsRequiredRule";
         /// <summary>
         /// Names the ordering check between the two serial numbers, which is separate from the two
         /// mandatory checks above it.
         /// </summary>
         internal const string NctsProfileEndSerialNumberCannotBeLessThanNextSerialNumberRuleName =
            "EndSerialNumberCannotBeLessThanNextSerialNumberRule";
        internal const string NctsProfileGuaranteeTypeIsMandatoryRuleName = "GuaranteeTypeIsRequiredRule";
        internal const string NctsProfileGuaranteeReferenceIsMandatoryRuleName = "GuaranteeReferenceIsRequiredRule";

		#endregion
	}
}
