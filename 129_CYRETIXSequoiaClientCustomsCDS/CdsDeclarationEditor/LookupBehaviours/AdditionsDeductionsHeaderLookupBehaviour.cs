/*
 * Supplies the grid lookup for header-level additions and deductions: when a grid cell bound to a
 * property whose name contains "Code" asks for a lookup, the entered text goes to the shared
 * lookup handler with a query limited to header entries that are in the list. No view object is
 * needed, so SetViewObject does nothing and the behaviour works without it.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Query;

    public class AdditionsDeductionsHeaderLookupBehaviour : IGridLookupBehaviour<CdsDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;

        public AdditionsDeductionsHeaderLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        public void LookupAction(GridQuestionMarkArgs args, object propertyToSet)
        {
            // This is an ordinal, case-sensitive substring test: a bound name such as
            // "AdditionDeductionCode" proceeds, while "Description" or "code" returns without a
            // lookup.
            if (!args.BoundPropertyName.Contains("Code"))
            {
                return;
            }

            const string customFilter = "([IsHeader] = true AND [IsInList] = true) AND ([Code] Like '%{0}%' OR [Description] Like '%{0}%')";
            
            m_LookupHandler.HandleLookupWithCustomQuery<ICdsAdditionDeductionLookup>(
                args.EnteredText,
                propertyToSet,
                "Code",
                "Code",
                new SequoiaQuery(customFilter),
                null,
                null,
                false);
        }

        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            // Nothing to do.
        }
    }
}
