using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants;

namespace CYRETIX.Sequoia.Client.Crm
{
    internal class PrivilegeActionCommandNames : CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        /// <summary>
        /// New Crm account command Uri.
        /// </summary>
        internal const string NewCrmAccount = "command://newCrmAccount";

        /// <summary>
        /// Open Crm account command Uri.
        /// </summary>
        internal const string OpenCrmAccount = "command://openCrmAccount";

        /// <summary>
        /// Delete Crm account command Uri.
        /// </summary>
        internal const string DeleteCrmAccount = "command://deleteCrmAccount";

        /// <summary>
        /// Search Crm account command Uri.
        /// </summary>
        internal const string SearchCrmAccount = "command://searchCrmAccount";

        /// <summary>
        /// Deactivate Crm account command Uri.
        /// </summary>
        internal const string DeactivateCrmAccount = "command://deactivateCrmAccount";

        /// <summary>
        /// Activate Crm account command Uri.
        /// </summary>
        internal const string ActivateCrmAccount = "command://activateCrmAccount";

        #region Print commands

        /// <summary>
        /// Print client list command Uri.
        /// </summary>
        internal const string PrintClientList = "command://printClientList";

        /// <summary>
        /// Print client details command Uri.
        /// </summary>
        internal const string PrintClientDetails = "command://printClientDetails";

        /// <summary>
        /// Print address labels list command Uri.
        /// </summary>
        internal const string PrintAddressLabelsList = "command://printAddressLabelsList";

        /// <summary>
        /// Print client address labels command Uri.
        /// </summary>
        internal const string PrintClientAddressLabels = "command://printClientAddressLabels";

        #endregion

        #region Preview Commands

        /// <summary>
        /// Preview client list command Uri.
        /// </summary>
        internal const string PreviewClientList = "command://previewClientList";

        /// <summary>
        /// Preview client details command Uri.
        /// </summary>
        internal const string PreviewClientDetails = "command://previewClientDetails";

        /// <summary>
        /// Preview address labels list command Uri.
        /// </summary>
        internal const string PreviewAddressLabelsList = "command://previewAddressLabelsList";

        /// <summary>
        /// Preview client address labels command Uri.
        /// </summary>
        internal const string PreviewClientAddressLabels = "command://previewClientAddressLabels";

        #endregion

        /// <summary>
        /// Display account command Uri.
        /// </summary>
        internal const string DisplayAccount = "command://displayAccount";

        /// <summary>
        /// Display address command Uri.
        /// </summary>
        internal const string DisplayAddress = "command://displayAddress";

        /// <summary>
        /// Display contact command Uri.
        /// </summary>
        internal const string DisplayContact = "command://displayContact";

        #region Account Editor Actions

        /// <summary>
        /// Save account action Uri.
        /// </summary>
        internal const string SaveAccountActionUri = "action://crm/accountEditor/saveAccount";

        /// <summary>
        /// Delete account action Uri.
        /// </summary>
        internal const string DeleteAccountActionUri = "action://crm/accountEditor/deleteAccount";

        /// <summary>
        /// Deactivate account action Uri.
        /// </summary>
        internal const string DeactivateAccountActionUri = "action://crm/accountEditor/deactivateAccount";

        /// <summary>
        /// Activate account action Uri.
        /// </summary>
        internal const string ActivateAccountActionUri = "action://crm/accountEditor/activateAccount";

        /// <summary>
        /// Print account action Uri.
        /// </summary>
        internal const string PrintAccountActionUri = "action://crm/accountEditor/printAccount";

        /// <summary>
        /// Account Editor Lookup country action Uri.
        /// </summary>
        internal const string LookupAccountCountryActionUri = "action://crm/accountEditor/lookupCountry";

        /// <summary>
        /// Open primary address action Uri.
        /// </summary>
        internal const string OpenPrimaryAddressActionUri = "action://crm/accountEditor/openAddress";

        /// <summary>
        /// Open primary contact action Uri.
        /// </summary>
        internal const string OpenPrimaryContactActionUri = "action://crm/accountEditor/openContact";

        /// <summary>
        /// Create amend account action Uri.
        /// </summary>
        internal const string CreateAmendAccountActionUri = "action://crm/accountEditor/createAmendRecord";
        
        /// <summary>
        /// View address details from account action Uri.
        /// </summary>
        internal const string ViewAddressDetailsActionUri = "action://crm/accountEditor/viewAddress";

        /// <summary>
        /// View contact details from account action Uri.
        /// </summary>
        internal const string ViewContactDetailsActionUri = "action://crm/accountEditor/viewContact";

        #endregion

        #region Contact Editor Actions

        /// <summary>
        /// Accept contact changes action Uri.
        /// </summary>
        internal const string AcceptContactChangesActionUri = "action://crm/contactEditor/acceptChanges";

        /// <summary>
        /// Cancel contact changes action Uri.
        /// </summary>
        internal const string CancelContactChangesActionUri = "action://crm/contactEditor/cancelChanges";

        #endregion

        #region Address Editor Actions

        /// <summary>
        /// Lookup address country action Uri.
        /// </summary>
        internal const string LookupAddressCountryActionUri = "action://crm/addressEditor/lookupCountry";

        /// <summary>
        /// Accept address changes action Uri.
        /// </summary>
        internal const string AcceptAddressChangesActionUri = "action://crm/addressEditor/acceptChanges";

        /// <summary>
        /// Cancel address changes action Uri.
        /// </summary>
        internal const string CancelAddressChangesActionUri = "action://crm/addressEditor/cancelChanges";

        #endregion

        #region Main List Commands

        /// <summary>
        /// Open account action uri from main list.
        /// </summary>
        internal const string OpenAccountFromMainListActionUri = "action://crm/mainList/amendAccount";

        #endregion

        #region Relationship Actions

        /// <summary>
        /// View account relationships action Uri.
        /// </summary>
        internal const string ViewAccountRelationshipsActionUri = "action://crm/accountEditor/viewRelationshipList";

        /// <summary>
        /// Create account relationship action Uri.
        /// </summary>
        internal const string CreateAccountRelationshipActionUri = "action://crm/accountEditor/createRelationship";

        /// <summary>
        /// Open account relationship action Uri.
        /// </summary>
        internal const string OpenAccountRelationshipActionUri = "action://crm/accountEditor/openRelationship";

        /// <summary>
        /// Delete account relationship action Uri.
        /// </summary>
        internal const string DeleteAccountRelationshipActionUri = "action://crm/accountEditor/deleteRelationship";
        #endregion
        
        #region Client Note Actions

        /// <summary>
        /// Create client note action Uri.
        /// </summary>
        internal const string CreateClientNoteActionUri = "action://crm/accountEditor/clientNotes/create";

        /// <summary>
        /// Amend client note action Uri.
        /// </summary>
        internal const string AmendClientNoteActionUri = "action://crm/accountEditor/clientNotes/amend";

        /// <summary>
        /// Open client note action Uri.
        /// </summary>
        internal const string OpenClientNoteActionUri = "action://crm/accountEditor/clientNotes/open";

        /// <summary>
        /// Delete client note action Uri.
        /// </summary>
        internal const string DeleteClientNoteActionUri = "action://crm/accountEditor/clientNotes/delete";

        #endregion

        #region Product Actions

        /// <summary>
        /// Create or amend product list action Uri.
        /// </summary>
        internal const string CreateAmendProductListActionUri = "action://crm/accountEditor/productList/createAmend";

        /// <summary>
        /// Delete product list action Uri.
        /// </summary>
        internal const string DeleteProductListActionUri = "action://crm/accountEditor/productList/delete";
        
        /// <summary>
        /// View tariff classification browser action Uri.
        /// </summary>
        internal const string ViewTariffBrowser = "action://declaration/uk/viewTariff";

        #endregion

        #region Customer Report Actions

        /// <summary>
        /// Add customer report action Uri.
        /// </summary>
        internal const string AddCustomerReportActionUri = "action://crm/accountEditor/customerReports/add";

        /// <summary>
        /// Delete customer report action Uri.
        /// </summary>
        internal const string DeleteCustomerReportActionUri = "action://crm/accountEditor/customerReports/delete";
        
        #endregion

        #region Scheduling Actions

        /// <summary>
        /// Create scheduled reports action Uri.
        /// </summary>
        internal const string CreateScheduledReportsActionUri = "action://crm/createScheduledReports";

        #endregion
    }
}
