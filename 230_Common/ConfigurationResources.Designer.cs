namespace CYRETIX.Sequoia.Common.Resources
{
    # region using statements
    using System;
    using System.Reflection;
    using System.Resources;
    using System.Diagnostics;
    using System.Globalization;
    using System.ComponentModel;
    # endregion

    /// <summary>
    /// Class containing resources in relation to Sequoia configuration
    /// Use: Resources.ConfigurationResources.[specificResource]
    /// </summary>
    public static class ConfigurationResources
    {
        public static readonly String Activate = ConfigurationStringResources.Activate;
        public static readonly String Add = ConfigurationStringResources.Add;
        public static readonly String AddBadge = ConfigurationStringResources.AddBadge;
        public static readonly String AddExisting = ConfigurationStringResources.AddExisting;
        public static readonly String AddGateway = ConfigurationStringResources.AddGateway;
        public static readonly String AddRemoveUsers = ConfigurationStringResources.AddRemoveUsers;
        public static readonly String AddsANew = ConfigurationStringResources.AddsANew;
        public static readonly String AddsAnExisitng = ConfigurationStringResources.AddsAnExisitng;
        public static readonly String CalleLorUKLtd = ConfigurationStringResources.CalleLorUKLtd;
        public static readonly String AreYouSureYouWantToRemoveXBadge = ConfigurationStringResources.AreYouSureYouWantToRemoveXBadge;
        public static readonly String AreYouSureYouWantToRemoveXGateway = ConfigurationStringResources.AreYouSureYouWantToRemoveXGateway;
        public static readonly String AreYouSureYouWishToCreateACloneOf = ConfigurationStringResources.AreYouSureYouWishToCreateACloneOf;
        public static readonly String AreYouSureYouWishToDelete = ConfigurationStringResources.AreYouSureYouWishToDelete;
        public static readonly String AreYouSureYouWishXY = ConfigurationStringResources.AreYouSureYouWishXY;
        public static readonly String Badge = ConfigurationStringResources.Badge;
        public static readonly String BadgeCodeHasNotBeenSet = ConfigurationStringResources.BadgeCodeHasNotBeenSet;
        public static readonly String Badges = ConfigurationStringResources.Badges;
        public static readonly String CannotContainAnySpaces = ConfigurationStringResources.CannotContainAnySpaces;
        public static readonly String CassNumber = ConfigurationStringResources.CassNumber;
        public static readonly String ChangeUserSite = ConfigurationStringResources.ChangeUserSite;
        public static readonly String ChangeUserSiteMenu = ConfigurationStringResources.ChangeUserSiteMenu;
        public static readonly String Clone = ConfigurationStringResources.Clone;
        public static readonly String ConfigurationProfile = ConfigurationStringResources.ConfigurationProfile;
        public static readonly String ConfigurationProfiles = ConfigurationStringResources.ConfigurationProfiles;
        public static readonly String ControllerPassedInIsOfWrongType = ConfigurationStringResources.ControllerPassedInIsOfWrongType;
        public static readonly String Country = ConfigurationStringResources.Country;
        public static readonly String CustomsSupervisingOfficeAddressXMandatoryField = ConfigurationStringResources.CustomsSupervisingOfficeAddressXMandatoryField;
        public static readonly String Deactivate = ConfigurationStringResources.Deactivate;
        public static readonly String DefaultGroup = ConfigurationStringResources.DefaultGroup;
        public static readonly String Delete = ConfigurationStringResources.Delete;
        public static readonly String DeleteFailed = ConfigurationStringResources.DeleteFailed;
        public static readonly String Ellipsis = ConfigurationStringResources.Ellipsis;
        public static readonly String EnterpriseManagementPowershellCommands = ConfigurationStringResources.EnterpriseManagementPowershellCommands;
        public static readonly String EnterpriseSnapIn = ConfigurationStringResources.EnterpriseSnapIn;
        public static readonly String GuaranteeType0 = ConfigurationStringResources.GuaranteeType0;
        public static readonly String GuaranteeType1 = ConfigurationStringResources.GuaranteeType1;
        public static readonly String GuaranteeType2 = ConfigurationStringResources.GuaranteeType2;
        public static readonly String GuaranteeType4 = ConfigurationStringResources.GuaranteeType4;
        public static readonly String GuaranteeType9 = ConfigurationStringResources.GuaranteeType9;
        public static readonly String InvalidControllerUsed = ConfigurationStringResources.InvalidControllerUsed;
        public static readonly String InvalidParentNodePassedCustomsBadgeHeaderNodeExpected = ConfigurationStringResources.InvalidParentNodePassedCustomsBadgeHeaderNodeExpected;
        public static readonly String InvalidParentNodePassedRoleHeaderNodeExpected = ConfigurationStringResources.InvalidParentNodePassedRoleHeaderNodeExpected;
        public static readonly String InvalidScopeNode = ConfigurationStringResources.InvalidScopeNode;
        public static readonly String InvalidScopeNodePassedCustomsBadgeNodeExpected = ConfigurationStringResources.InvalidScopeNodePassedCustomsBadgeNodeExpected;
        public static readonly String InvalidScopeNodeTypePassedRoleHeaderNodeExpected = ConfigurationStringResources.InvalidScopeNodeTypePassedRoleHeaderNodeExpected;
        public static readonly String IsAMandatoryField = ConfigurationStringResources.IsAMandatoryField;
        public static readonly String IsInvalid = ConfigurationStringResources.IsInvalid;
        public static readonly String IssueListHeading = ConfigurationStringResources.IssueListHeading;
        public static readonly String Issues = ConfigurationStringResources.Issues;
        public static readonly String ListOfAllAssociatedCustomsBadges = ConfigurationStringResources.ListOfAllAssociatedCustomsBadges;
        public static readonly String ListOfAllAssociatedSites = ConfigurationStringResources.ListOfAllAssociatedSites;
        public static readonly String ListOfAllAssociatedTeams = ConfigurationStringResources.ListOfAllAssociatedTeams;
        public static readonly String MainAddressXMandatoryField = ConfigurationStringResources.MainAddressXMandatoryField;
        public static readonly String New = ConfigurationStringResources.New;
        public static readonly String NewNode = ConfigurationStringResources.NewNode;
        public static readonly String NoFurtherBadgesAvailable = ConfigurationStringResources.NoFurtherBadgesAvailable;
        public static readonly String NoFurtherGatewaysAvailable = ConfigurationStringResources.NoFurtherGatewaysAvailable;
        public static readonly String NoSitesAvailable = ConfigurationStringResources.NoSitesAvailable;
        public static readonly String Organisation = ConfigurationStringResources.Organisation;
        public static readonly String PasswordsDoNotMatch = ConfigurationStringResources.PasswordsDoNotMatch;
        public static readonly String PleaseConfirmThePassword = ConfigurationStringResources.PleaseConfirmThePassword;
        public static readonly String PleaseSpecifyAPassword = ConfigurationStringResources.PleaseSpecifyAPassword;
        public static readonly String PostCode = ConfigurationStringResources.PostCode;
        public static readonly String PrintClientName = ConfigurationStringResources.PrintClientName;
        public static readonly String Remove = ConfigurationStringResources.Remove;
        public static readonly String RemoveBadge = ConfigurationStringResources.RemoveBadge;
        public static readonly String RemoveGateway = ConfigurationStringResources.RemoveGateway;
        public static readonly String Role = ConfigurationStringResources.Role;
        public static readonly String RoleIsNotOfTheCorrectType = ConfigurationStringResources.RoleIsNotOfTheCorrectType;
        public static readonly String RoleListNotInitilised = ConfigurationStringResources.RoleListNotInitilised;
        public static readonly String RoleName = ConfigurationStringResources.RoleName;
        public static readonly String RoleNameHasNotBeenSet = ConfigurationStringResources.RoleNameHasNotBeenSet;
        public static readonly String SaveFailed = ConfigurationStringResources.SaveFailed;
        public static readonly String SecurityRole = ConfigurationStringResources.SecurityRole;
        public static readonly String SecurityRoles = ConfigurationStringResources.SecurityRoles;
        public static readonly String SequoiaEnterpriseManagement = ConfigurationStringResources.SequoiaEnterpriseManagement;
        public static readonly String Site = ConfigurationStringResources.Site;
        public static readonly String Sites = ConfigurationStringResources.Sites;
        public static readonly String Space = ConfigurationStringResources.Space;
        public static readonly String Street1 = ConfigurationStringResources.Street1;
        public static readonly String Team = ConfigurationStringResources.Team;
        public static readonly String Teams = ConfigurationStringResources.Teams;
        public static readonly String UnableToContinueWithNullController = ConfigurationStringResources.UnableToContinueWithNullController;
        public static readonly String UnableToCreateCheckForDuplicateX = ConfigurationStringResources.UnableToCreateCheckForDuplicateX;
        public static readonly String UnableToDeleteBadgeAsEntityIsInvalid = ConfigurationStringResources.UnableToDeleteBadgeAsEntityIsInvalid;
        public static readonly String UnableToDeleteNameXCRDueToAssociatedUsers = ConfigurationStringResources.UnableToDeleteNameXCRDueToAssociatedUsers;
        public static readonly String UnableToDeleteRoleAsEntityIsInvalid = ConfigurationStringResources.UnableToDeleteRoleAsEntityIsInvalid;
        public static readonly String UnableToDeleteXCurrentlyInUse = ConfigurationStringResources.UnableToDeleteXCurrentlyInUse;
        public static readonly String User = ConfigurationStringResources.User;
        public static readonly String Users = ConfigurationStringResources.Users;
        public static readonly String WarehouseTypeCodeHasNotBeenSet = ConfigurationStringResources.WarehouseTypeCodeHasNotBeenSet;
        public static readonly String YouCannotAddADeactivatedSite = ConfigurationStringResources.YouCannotAddADeactivatedSite;
		
        public static readonly String ErtsWarehouseLocationHeaderNodeDisplayName            = ConfigurationStringResources.ErtsWarehouseLocationHeaderNodeDisplayName;
        public static readonly String ErtsWarehouseLocationHeaderNodeChildNodeName          = ConfigurationStringResources.ErtsWarehouseLocationHeaderNodeChildNodeName;
        public static readonly String ErtsWarehouseLocationHeaderNodeDescription            = ConfigurationStringResources.ErtsWarehouseLocationHeaderNodeDescription;
        public static readonly String ErtsWarehouseLocationListViewDescriptionColumn        = ConfigurationStringResources.ErtsWarehouseLocationListViewDescriptionColumn;
        public static readonly String ErtsWarehouseLocationLocationCanNotBeDeleted          = ConfigurationStringResources.ErtsWarehouseLocationLocationCanNotBeDeleted;
        public static readonly String ErtsWarehouseLocationLocationUnableToDelete           = ConfigurationStringResources.ErtsWarehouseLocationLocationUnableToDelete;
        public static readonly String ErtsWarehouseLocationNotPossibleToCreateNewLocation   = ConfigurationStringResources.ErtsWarehouseLocationNotPossibleToCreateNewLocation;
        public static readonly String ErtsWarehouseLocationValidationMessageNonUniqueLocation = ConfigurationStringResources.ErtsWarehouseLocationValidationMessageNonUniqueLocation;
        public static readonly String ErtsWarehouseLocationShowInactiveLocationMenuCaption = ConfigurationStringResources.ErtsWarehouseLocationShowInactiveLocationMenuCaption;
        public static readonly String ErtsWarehouseLocationHideInactiveLocationMenuCaption = ConfigurationStringResources.ErtsWarehouseLocationHideInactiveLocationMenuCaption;
        public static readonly String ErtsWarehouseLocationShowInactiveLocationMenuDescription = ConfigurationStringResources.ErtsWarehouseLocationShowInactiveLocationMenuDescription;
        public static readonly String ErtsWarehouseLocationHideInactiveLocationMenuDescription = ConfigurationStringResources.ErtsWarehouseLocationHideInactiveLocationMenuDescription;
        public static readonly String ErtsWarehouseLocationValidationLocationRequiresCode = ConfigurationStringResources.ErtsWarehouseLocationValidationLocationRequiresCode;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigurationStringResources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigurationStringResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Common.Resources.ConfigurationStringResources", typeof(ConfigurationStringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Activate
        {
            get
            {
                return ResourceManager.GetString("Activate", resourceCulture);
            }
        }

        internal static string Add
        {
            get
            {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }

        internal static string AddBadge
        {
            get
            {
                return ResourceManager.GetString("AddBadge", resourceCulture);
            }
        }

        internal static string AddExisting
        {
            get
            {
                return ResourceManager.GetString("AddExisting", resourceCulture);
            }
        }

        internal static string AddGateway
        {
            get
            {
                return ResourceManager.GetString("AddGateway", resourceCulture);
            }
        }

        internal static string AddRemoveUsers
        {
            get
            {
                return ResourceManager.GetString("AddRemoveUsers", resourceCulture);
            }
        }

        internal static string AddsANew
        {
            get
            {
                return ResourceManager.GetString("AddsANew", resourceCulture);
            }
        }

        internal static string AddsAnExisitng
        {
            get
            {
                return ResourceManager.GetString("AddsAnExisitng", resourceCulture);
            }
        }

        internal static string CalleLorUKLtd
        {
            get
            {
                return ResourceManager.GetString("CalleLorUKLtd", resourceCulture);
            }
        }

        internal static string AreYouSureYouWantToRemoveXBadge
        {
            get
            {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveXBadge", resourceCulture);
            }
        }

        internal static string AreYouSureYouWantToRemoveXGateway
        {
            get
            {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveXGateway", resourceCulture);
            }
        }

        internal static string AreYouSureYouWishToCreateACloneOf
        {
            get
            {
                return ResourceManager.GetString("AreYouSureYouWishToCreateACloneOf", resourceCulture);
            }
        }

        internal static string AreYouSureYouWishToDelete
        {
            get
            {
                return ResourceManager.GetString("AreYouSureYouWishToDelete", resourceCulture);
            }
        }

        internal static string AreYouSureYouWishXY
        {
            get
            {
                return ResourceManager.GetString("AreYouSureYouWishXY", resourceCulture);
            }
        }

        internal static string Badge
        {
            get
            {
                return ResourceManager.GetString("Badge", resourceCulture);
            }
        }

        internal static string BadgeCodeHasNotBeenSet
        {
            get
            {
                return ResourceManager.GetString("BadgeCodeHasNotBeenSet", resourceCulture);
            }
        }

        internal static string Badges
        {
            get
            {
                return ResourceManager.GetString("Badges", resourceCulture);
            }
        }

        internal static string CannotContainAnySpaces
        {
            get
            {
                return ResourceManager.GetString("CannotContainAnySpaces", resourceCulture);
            }
        }

        internal static string CassNumber
        {
            get
            {
                return ResourceManager.GetString("CassNumber", resourceCulture);
            }
        }

        internal static string ChangeUserSite
        {
            get
            {
                return ResourceManager.GetString("ChangeUserSite", resourceCulture);
            }
        }

        internal static string ChangeUserSiteMenu
        {
            get
            {
                return ResourceManager.GetString("ChangeUserSiteMenu", resourceCulture);
            }
        }

        internal static string Clone
        {
            get
            {
                return ResourceManager.GetString("Clone", resourceCulture);
            }
        }

        internal static string ConfigurationProfile
        {
            get
            {
                return ResourceManager.GetString("ConfigurationProfile", resourceCulture);
            }
        }

        internal static string ConfigurationProfiles
        {
            get
            {
                return ResourceManager.GetString("ConfigurationProfiles", resourceCulture);
            }
        }

        internal static string ControllerPassedInIsOfWrongType
        {
            get
            {
                return ResourceManager.GetString("ControllerPassedInIsOfWrongType", resourceCulture);
            }
        }

        internal static string Country
        {
            get
            {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }

        internal static string CustomsSupervisingOfficeAddressXMandatoryField
        {
            get
            {
                return ResourceManager.GetString("CustomsSupervisingOfficeAddressXMandatoryField", resourceCulture);
            }
        }

        internal static string Deactivate
        {
            get
            {
                return ResourceManager.GetString("Deactivate", resourceCulture);
            }
        }

        internal static string DefaultGroup
        {
            get
            {
                return ResourceManager.GetString("DefaultGroup", resourceCulture);
            }
        }

        internal static string Delete
        {
            get
            {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        internal static string DeleteFailed
        {
            get
            {
                return ResourceManager.GetString("DeleteFailed", resourceCulture);
            }
        }

        internal static string Ellipsis
        {
            get
            {
                return ResourceManager.GetString("Ellipsis", resourceCulture);
            }
        }

        internal static string EnterpriseManagementPowershellCommands
        {
            get
            {
                return ResourceManager.GetString("EnterpriseManagementPowershellCommands", resourceCulture);
            }
        }

        internal static string EnterpriseSnapIn
        {
            get
            {
                return ResourceManager.GetString("EnterpriseSnapIn", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationHeaderNodeChildNodeName
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationHeaderNodeChildNodeName", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationHeaderNodeDescription
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationHeaderNodeDescription", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationHeaderNodeDisplayName
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationHeaderNodeDisplayName", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationHideInactiveLocationMenuCaption
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationHideInactiveLocationMenuCaption", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationHideInactiveLocationMenuDescription
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationHideInactiveLocationMenuDescription", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationListViewDescriptionColumn
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationListViewDescriptionColumn", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationLocationCanNotBeDeleted
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationLocationCanNotBeDeleted", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationLocationUnableToDelete
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationLocationUnableToDelete", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationNotPossibleToCreateNewLocation
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationNotPossibleToCreateNewLocation", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationShowInactiveLocationMenuCaption
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationShowInactiveLocationMenuCaption", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationShowInactiveLocationMenuDescription
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationShowInactiveLocationMenuDescription", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationValidationLocationRequiresCode
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationValidationLocationRequiresCode", resourceCulture);
            }
        }

        internal static string ErtsWarehouseLocationValidationMessageNonUniqueLocation
        {
            get
            {
                return ResourceManager.GetString("ErtsWarehouseLocationValidationMessageNonUniqueLocation", resourceCulture);
            }
        }

        internal static string GuaranteeType0
        {
            get
            {
                return ResourceManager.GetString("GuaranteeType0", resourceCulture);
            }
        }

        internal static string GuaranteeType1
        {
            get
            {
                return ResourceManager.GetString("GuaranteeType1", resourceCulture);
            }
        }

        internal static string GuaranteeType2
        {
            get
            {
                return ResourceManager.GetString("GuaranteeType2", resourceCulture);
            }
        }

        internal static string GuaranteeType4
        {
            get
            {
                return ResourceManager.GetString("GuaranteeType4", resourceCulture);
            }
        }

        internal static string GuaranteeType9
        {
            get
            {
                return ResourceManager.GetString("GuaranteeType9", resourceCulture);
            }
        }

        internal static string InvalidControllerUsed
        {
            get
            {
                return ResourceManager.GetString("InvalidControllerUsed", resourceCulture);
            }
        }

        internal static string InvalidParentNodePassedCustomsBadgeHeaderNodeExpected
        {
            get
            {
                return ResourceManager.GetString("InvalidParentNodePassedCustomsBadgeHeaderNodeExpected", resourceCulture);
            }
        }

        internal static string InvalidParentNodePassedRoleHeaderNodeExpected
        {
            get
            {
                return ResourceManager.GetString("InvalidParentNodePassedRoleHeaderNodeExpected", resourceCulture);
            }
        }

        internal static string InvalidScopeNode
        {
            get
            {
                return ResourceManager.GetString("InvalidScopeNode", resourceCulture);
            }
        }

        internal static string InvalidScopeNodePassedCustomsBadgeNodeExpected
        {
            get
            {
                return ResourceManager.GetString("InvalidScopeNodePassedCustomsBadgeNodeExpected", resourceCulture);
            }
        }

        internal static string InvalidScopeNodeTypePassedRoleHeaderNodeExpected
        {
            get
            {
                return ResourceManager.GetString("InvalidScopeNodeTypePassedRoleHeaderNodeExpected", resourceCulture);
            }
        }

        internal static string IsAMandatoryField
        {
            get
            {
                return ResourceManager.GetString("IsAMandatoryField", resourceCulture);
            }
        }

        internal static string IsInvalid
        {
            get
            {
                return ResourceManager.GetString("IsInvalid", resourceCulture);
            }
        }

        internal static string IssueListHeading
        {
            get
            {
                return ResourceManager.GetString("IssueListHeading", resourceCulture);
            }
        }

        internal static string Issues
        {
            get
            {
                return ResourceManager.GetString("Issues", resourceCulture);
            }
        }

        internal static string ListOfAllAssociatedCustomsBadges
        {
            get
            {
                return ResourceManager.GetString("ListOfAllAssociatedCustomsBadges", resourceCulture);
            }
        }

        internal static string ListOfAllAssociatedSites
        {
            get
            {
                return ResourceManager.GetString("ListOfAllAssociatedSites", resourceCulture);
            }
        }

        internal static string ListOfAllAssociatedTeams
        {
            get
            {
                return ResourceManager.GetString("ListOfAllAssociatedTeams", resourceCulture);
            }
        }

        internal static string MainAddressXMandatoryField
        {
            get
            {
                return ResourceManager.GetString("MainAddressXMandatoryField", resourceCulture);
            }
        }

        internal static string New
        {
            get
            {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }

        internal static string NewNode
        {
            get
            {
                return ResourceManager.GetString("NewNode", resourceCulture);
            }
        }

        internal static string NoFurtherBadgesAvailable
        {
            get
            {
                return ResourceManager.GetString("NoFurtherBadgesAvailable", resourceCulture);
            }
        }

        internal static string NoFurtherGatewaysAvailable
        {
            get
            {
                return ResourceManager.GetString("NoFurtherGatewaysAvailable", resourceCulture);
            }
        }

        internal static string NoSitesAvailable
        {
            get
            {
                return ResourceManager.GetString("NoSitesAvailable", resourceCulture);
            }
        }

        internal static string Organisation
        {
            get
            {
                return ResourceManager.GetString("Organisation", resourceCulture);
            }
        }

        internal static string PasswordsDoNotMatch
        {
            get
            {
                return ResourceManager.GetString("PasswordsDoNotMatch", resourceCulture);
            }
        }

        internal static string PleaseConfirmThePassword
        {
            get
            {
                return ResourceManager.GetString("PleaseConfirmThePassword", resourceCulture);
            }
        }

        internal static string PleaseSpecifyAPassword
        {
            get
            {
                return ResourceManager.GetString("PleaseSpecifyAPassword", resourceCulture);
            }
        }

        internal static string PostCode
        {
            get
            {
                return ResourceManager.GetString("PostCode", resourceCulture);
            }
        }

        internal static string PrintClientName
        {
            get
            {
                return ResourceManager.GetString("PrintClientName", resourceCulture);
            }
        }

        internal static string Remove
        {
            get
            {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }

        internal static string RemoveBadge
        {
            get
            {
                return ResourceManager.GetString("RemoveBadge", resourceCulture);
            }
        }

        internal static string RemoveGateway
        {
            get
            {
                return ResourceManager.GetString("RemoveGateway", resourceCulture);
            }
        }

        internal static string Role
        {
            get
            {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }

        internal static string RoleIsNotOfTheCorrectType
        {
            get
            {
                return ResourceManager.GetString("RoleIsNotOfTheCorrectType", resourceCulture);
            }
        }

        internal static string RoleListNotInitilised
        {
            get
            {
                return ResourceManager.GetString("RoleListNotInitilised", resourceCulture);
            }
        }

        internal static string RoleName
        {
            get
            {
                return ResourceManager.GetString("RoleName", resourceCulture);
            }
        }

        internal static string RoleNameHasNotBeenSet
        {
            get
            {
                return ResourceManager.GetString("RoleNameHasNotBeenSet", resourceCulture);
            }
        }

        internal static string SaveFailed
        {
            get
            {
                return ResourceManager.GetString("SaveFailed", resourceCulture);
            }
        }

        internal static string SecurityRole
        {
            get
            {
                return ResourceManager.GetString("SecurityRole", resourceCulture);
            }
        }

        internal static string SecurityRoles
        {
            get
            {
                return ResourceManager.GetString("SecurityRoles", resourceCulture);
            }
        }

        internal static string SequoiaEnterpriseManagement
        {
            get
            {
                return ResourceManager.GetString("SequoiaEnterpriseManagement", resourceCulture);
            }
        }

        internal static string Site
        {
            get
            {
                return ResourceManager.GetString("Site", resourceCulture);
            }
        }

        internal static string Sites
        {
            get
            {
                return ResourceManager.GetString("Sites", resourceCulture);
            }
        }

        internal static string Space
        {
            get
            {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }

        internal static string Street1
        {
            get
            {
                return ResourceManager.GetString("Street1", resourceCulture);
            }
        }

        internal static string Team
        {
            get
            {
                return ResourceManager.GetString("Team", resourceCulture);
            }
        }

        internal static string Teams
        {
            get
            {
                return ResourceManager.GetString("Teams", resourceCulture);
            }
        }

        internal static string UnableToContinueWithNullController
        {
            get
            {
                return ResourceManager.GetString("UnableToContinueWithNullController", resourceCulture);
            }
        }

        internal static string UnableToCreateCheckForDuplicateX
        {
            get
            {
                return ResourceManager.GetString("UnableToCreateCheckForDuplicateX", resourceCulture);
            }
        }

        internal static string UnableToDeleteBadgeAsEntityIsInvalid
        {
            get
            {
                return ResourceManager.GetString("UnableToDeleteBadgeAsEntityIsInvalid", resourceCulture);
            }
        }

        internal static string UnableToDeleteNameXCRDueToAssociatedUsers
        {
            get
            {
                return ResourceManager.GetString("UnableToDeleteNameXCRDueToAssociatedUsers", resourceCulture);
            }
        }

        internal static string UnableToDeleteRoleAsEntityIsInvalid
        {
            get
            {
                return ResourceManager.GetString("UnableToDeleteRoleAsEntityIsInvalid", resourceCulture);
            }
        }

        internal static string UnableToDeleteXCurrentlyInUse
        {
            get
            {
                return ResourceManager.GetString("UnableToDeleteXCurrentlyInUse", resourceCulture);
            }
        }

        internal static string User
        {
            get
            {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }

        internal static string Users
        {
            get
            {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }

        internal static string WarehouseTypeCodeHasNotBeenSet
        {
            get
            {
                return ResourceManager.GetString("WarehouseTypeCodeHasNotBeenSet", resourceCulture);
            }
        }

        internal static string YouCannotAddADeactivatedSite
        {
            get
            {
                return ResourceManager.GetString("YouCannotAddADeactivatedSite", resourceCulture);
            }
        }
    }
}
