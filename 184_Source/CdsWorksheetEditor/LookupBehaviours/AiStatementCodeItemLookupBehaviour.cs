/*
 * Handles the grid lookup for AI statement codes. The query it builds depends on whether the
 * header worksheet is an import or an export. The declaration filter is formatted into a template,
 * and the entered-text placeholders are left for the query passed to the lookup handler.
 * SetViewObject must run before LookupAction, because the header's WorksheetType is read on each
 * call.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using Client.Infrastructure.Lookup;
    using Client.Infrastructure.SequoiaEntityGridBuilder;
    using Common.Domain.Entities.Lookup;
    using Common.Query;
    using ViewObjects;

    public class AiStatementCodeItemLookupBehaviour : IGridLookupBehaviour<CdsWorksheetViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsWorksheetViewObject m_HeaderViewObject;
        
        public AiStatementCodeItemLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        public void LookupAction(GridQuestionMarkArgs args, object propertyToSetValueOn)
        {
            // Exact match only, so a column named, for example, "ItemCode" is ignored.
            if (args.BoundPropertyName != "Code") return;

            // The doubled braces come through string.Format as {0}. With an import header the
            // result is "([IsImport] = true) AND IsItem = true AND ([Code] Like '%{0}%' OR
            // [Description] Like '%{0}%')".
            const string customQuery = "{0}" +
                                       " AND IsItem = true" +
                                       " AND ([Code] Like '%{{0}}%'" +
                                       " OR [Description] Like '%{{0}}%')";

            // Only the exact string "CDS Import" selects the import filter. Any other value,
            // including null, falls through to the export filter.
            var declarationFilter = m_HeaderViewObject.WorksheetType == "CDS Import"
                                        ? "([IsImport] = true)"
                                        : "([IsExport] = true)";

            m_LookupHandler.HandleLookupWithCustomQuery<ICdsAiStatementCodeLookup>(
                args.EnteredText, 
                propertyToSetValueOn, 
                "Code", 
                "Code",
                new SequoiaQuery(string.Format(customQuery, declarationFilter)));
        }

        public void SetViewObject(CdsWorksheetViewObject viewObject)
        {
            m_HeaderViewObject = viewObject;
        }
    }
}
