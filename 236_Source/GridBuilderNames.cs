namespace CYRETIX.Sequoia.Client.Crm
{
    /// <summary>
    /// GridBuilderNames.
    /// </summary>
    internal static class GridBuilderNames
    {
        /// <summary>
        /// Grid Builder name for the AccountsListGrid.
        /// </summary>
        internal static string AccountsListGridBuilderName = "grid://mainAccountsList";

        /// <summary>
        /// Grid Builder name for the InactiveAccountsListGrid.
        /// </summary>
        internal static string AccountsInactiveListGridBuilderName = "grid://mainInactiveAccountsList";

        /// <summary>
        /// Grid Builder name for the ContactsListGrid.
        /// </summary>
        internal static string ContactsListGridBuilderName = "grid://mainContactsList";

        /// <summary>
        /// Grid Builder name for the AccountAddressGrid.
        /// </summary>
        internal static string AccountAddressGridBuilderName = "grid://accountAddressList";

        /// <summary>
        /// Grid Builder name for the AccountLookupGrid.
        /// </summary>
        internal static string AccountLookupGridBuilderName = "grid://AccountLookupGrid";

        /// <summary>
        /// Grid Builder name for the RelationshipGrid.
        /// </summary>
        internal static string RelationshipGridBuilderName = "grid://RelationshipList";

        /// <summary>
        /// Grid Builder name for the AccountNotesList.
        /// </summary>
        internal static string AccountNotesGridBuilderName = "grid://AccountNotesList";

        /// <summary>
        /// Grid Builder name for the AccountProductList.
        /// </summary>
        internal static string AccountProductsGridBuilderName = "grid://AccountProductsList";

        /// <summary>
        /// Grid Builder name for the EmailReportsList.
        /// </summary>
        internal static string EmailReportsGridBuilderName = "grid://EmailReportsList";

        /// <summary>
        /// Grid Builder name for the ReportTypesList.
        /// </summary>
        internal static string ReportTypesGridBuilderName = "grid://ReportTypesList";

        /// <summary>
        /// Grid Builder name for the ScheduledDeclarationReportGrid.
        /// </summary>
        internal static string ScheduledDeclarationReportGridBuilderName = "grid://ScheduledDeclarationReportGrid";

        /// <summary>
        /// Grid Builder name for the ColumnChooserGrid.
        /// </summary>
        internal static string ColumnChooserGridBuilderName = "grid://ColumnChooserGrid";

        /// <summary>
        /// Grid Builder name for the ScheduleReportHistoryGrid.
        /// </summary>
        internal static string ScheduleReportHistoryGridBuilderName = "grid://ScheduleReportHistoryGrid";
    }
}
