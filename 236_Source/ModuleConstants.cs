/*
 * Shared constants of the CRM module: its name and URI, presenter URIs, the captions of the
 * account editor's nodes, the names of a database index and foreign key, an error message, service
 * endpoint names, two marker characters and company name suffix strings.
 */
namespace CYRETIX.Sequoia.Client.Crm
{
    internal static class ModuleConstants
    {
        #region Constants

        internal const string ModuleName = "CRM";
        internal const string ModuleUri = "module://crm";

        internal const string CrmPageViewUri = "presenter://crmAccountMainPage";
        internal const string CrmInactivePageViewUri = "presenter://crmInactiveAccountMainPage";

        internal const string AccountNodeName = "Account";
        internal const string ContactNodeName = "Contact";
        internal const string AddressNodeName = "Address";
        /// <summary>
        /// These are the display captions of the account editor's pages.
        /// </summary>
        internal const string RelationshipNodeName = "Client Relationships";
        internal const string AccountNoteNodeName = "Account Notes";
        internal const string ProductListNodeName = "Product List";
        internal const string AttachedDocumentsListNodeName = "Attached Documents";
        internal const string EmailReportsListNodeName = "Email Reports";

        /// <summary>
        /// These are database object names, kept here beside the error message text.
        /// </summary>
        internal const string UniqueAccountRelationshipIndexName = "UX_AccountRelationship";
        internal const string ForeignKeyPartyAccountName = "FK_Party_Account";
        internal const string MovementPrincipalErrorMessage = "Movement Principal Set on Other Account";

        /// <summary>
        /// This and ScheduledReportServiceClientEndpointName are client endpoint configuration
        /// names for the two services.
        /// </summary>
        internal const string CrmServiceClientEndPointName = "endPointCrmServiceNetTcp";

        internal const char CommodityCodeCharacter = '?';
        internal const char FavouritesCharacter = '*';

        /// <summary>
        /// The suffix strings are upper case. The spaces are part of the values, so " THE " and "
        /// AND " can match only a separate word, and " PLC" and "THE " are spaced on one side only.
        /// </summary>
        internal const string IncExtension = "INC";
        internal const string IncorporatedExtension = "INCORPORATED";
        internal const string ProprietaryLimitedExtension = "PROPRIETARY LIMITED";
        internal const string LimitedExtension = "LIMITED";
        internal const string PtyLtdExtension = "PTY LTD";
        internal const string LtdExtension = "LTD";
        internal const string CorpExtension = "CORP";
        internal const string TheExtension = " THE ";
        internal const string AndExtension = " AND ";
        internal const string PlcExtension = " PLC";
        internal const string ExtensionStartsWithThe = "THE ";

        internal const string ScheduledDeclarationReportPresenterUri = "presenter://crmInactiveAccountMainPage";
        internal const string ScheduledReportHostPresenterUri = "presenter://scheduledReportHostPresenterUri";
		internal const string ScheduledReportHistoryPresenterUri = "presenter://scheduledReportHistoryPresenterUri";

        internal const string ScheduledReportServiceClientEndpointName = "endPointScheduledReportNetTcp";
		#endregion Constants
	}
}
