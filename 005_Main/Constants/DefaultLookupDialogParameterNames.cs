/*
 * Holds the string keys for the default entity lookup dialogs. Two presenter URIs in the
 * lookupDialog scheme select which lookup dialog opens, and the remaining names are the keys under
 * which that dialog's parameters are passed, such as the queries, title, size, filter columns,
 * grid builder, skin and output validator.
 */
namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public static class DefaultLookupDialogParameterNames
    {
        /// <summary>
        /// Opens the searchable default entity lookup; the non-searchable variant below has its own
        /// URI, so the two never resolve to the same dialog.
        /// </summary>
        public const string SequoiaEntityLookupDialogPresenterUri = "lookupDialog://sequoiaEntityLookupDefault";

        public const string SequoiaEntityNonSearchableLookupDialogPresenterUri = "lookupDialog://sequoiaEntityNonSearchableLookup";

        public const string PersistenceController = "PersistenceController";

        public const string RdbQuery = "RdbQuery";

        public const string Title = "Title";

        public const string Description = "Description";

        public const string LookupText = "LookupText";

        public const string FilterColumns = "FilterColumns";

        public const string GridBuilderName = "GridBuilderName";

        public const string Height = "Height";

        public const string Width = "Width";

        public const string AutoFetchRecords = "AutoFetchRecords";

        public const string OutputValidator = "OutputValidator";

        public const string ClientLookupService = "ClientLookupService";

        public const string SequoiaQuery = "SequoiaQuery";

        public const string SequoiaEntityType = "SequoiaEntityType";

        public const string SecondarySequoiaQuery = "SecondarySequoiaQuery";

        public const string SkinName = "SkinName";
    }
}
