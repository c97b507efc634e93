/*
 * Offers a lookup for the Code column of a grid of AI statement rows, filtered by whether the
 * header declaration is an import or an export. SetViewObject stores the header view object, and
 * LookupAction reads it on every call, so it must be set first.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class AiStatementCodeLookupBehaviour : IGridLookupBehaviour<CdsDeclarationViewObject>
    {
        #region Instance Fields

        private readonly ILookupHandler m_LookupHandler;
        private CdsDeclarationViewObject m_HeaderViewObject;

        #endregion

        #region Constructors

        public AiStatementCodeLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }
        #endregion

        #region Private Methods

        public void LookupAction(GridQuestionMarkArgs args, object propertyToSetValueOn)
        {
            // Other columns in the grid get no lookup from this behaviour.
            if (args.BoundPropertyName != "Code")
                return;

            // For an import declaration the filter becomes "([IsImport] = true) AND [IsItem] =
            // true AND ([Code] Like '%{0}%' OR [Description] Like '%{0}%')". The {0} placeholders
            // are not filled here; the filter is passed separately from args.EnteredText.
            var queryFilter = (m_HeaderViewObject.InternalDeclarationType.Id.IsDeclarationImportType() ? "([IsImport] = true)"
                                                                                                       : "([IsExport] = true)")
            + " AND [IsItem] = true AND ([Code] Like '%{0}%' OR [Description] Like '%{0}%')";

            m_LookupHandler.HandleLookupWithCustomQuery<ICdsAiStatementCodeLookup>(args.EnteredText, propertyToSetValueOn, "Code",
                "Code", new SequoiaQuery(queryFilter));
        }

        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            m_HeaderViewObject = viewObject;
        }
        #endregion
    }
}
