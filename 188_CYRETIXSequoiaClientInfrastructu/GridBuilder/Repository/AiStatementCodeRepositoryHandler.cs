/*
 * Configures lookup settings for AI statement code fields at header and item level: five-character
 * uppercase alphanumeric codes, matched on the code column. The lookup query is chosen by whether
 * the document is an import or an export. Both handlers set the same input rules and filter
 * columns and differ only in their captions and the query pair they pick from.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;


namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class AiStatementCodeHeaderRepositoryHandler : RepositoryHandlerBase
    {
        public AiStatementCodeHeaderRepositoryHandler(bool isImport)
        {
            AIStatementCodePropertyDescriptor item = BusinessObjectModel.EntityPropertyDescriptors.AIStatementCode;

            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 5;

            MatchColumn = item.Code.Name;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The anchored pattern accepts exactly five characters from A–Z and 0–9, so "AB12C"
            // passes but "ab12c" and "AB12" do not. MaxLength 5 keeps typed text to the same
            // length.
            EditMask = "^[A-Z0-9]{5}$";

            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Resources.AiStatementCodeTitle;
            Description = Resources.AiStatementCodeDescription;

            // isImport true selects the import header-level query and false selects the export
            // one.
            Query = isImport
                            ? AiStatementCodeQueries.ImportHeaderLevelAiStatementCodeLookupQuery()
                            : AiStatementCodeQueries.ExportHeaderLevelAiStatementCodeLookupQuery();

            // Lookup lists can be narrowed by code and by name.
            FilterColumns = new[]
                                {
                                    item.Code.Name,
                                    item.Name_.Name
                                };
        }
    }

    public class AiStatementCodeItemRepositoryHandler : RepositoryHandlerBase
    {
        public AiStatementCodeItemRepositoryHandler(bool isImport)
        {
            AIStatementCodePropertyDescriptor item = BusinessObjectModel.EntityPropertyDescriptors.AIStatementCode;

            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 5;

            MatchColumn = item.Code.Name;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            EditMask = "^[A-Z0-9]{5}$";

            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Resources.AiStatementCodeImportItemLookupCaption;
            Description = Resources.AiStatementCodeImportItemLookupDescription;

            // Uses the same import/export choice as the header handler, but with the item-level
            // queries.
            Query = isImport
                            ? AiStatementCodeQueries.ImportItemLevelAiStatementCodeLookupQuery()
                            : AiStatementCodeQueries.ExportItemLevelAiStatementCodeLookupQuery();

            FilterColumns = new[]
                                {
                                    item.Code.Name,
                                    item.Name_.Name
                                };
        }
    }
}
