/*
 * Handles question-mark lookups in the additions and deductions grid. It builds a custom query
 * limited to listed items and hands it to the lookup handler for the cell's row. It keeps no
 * header state.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using Client.Infrastructure.Lookup;
    using Client.Infrastructure.SequoiaEntityGridBuilder;
    using Common.Domain.Entities.Lookup;
    using Common.Query;
    using ViewObjects;

    public class AdditionsDeductionsLookupBehaviour : IGridLookupBehaviour<CdsWorksheetViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;

        public AdditionsDeductionsLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        public void LookupAction(GridQuestionMarkArgs args, object propertyToSet)
        {
            // Uses a substring test rather than equality, so any bound property whose name
            // contains "Code" opens the lookup, and others such as "Amount" return with nothing
            // done.
            if (!args.BoundPropertyName.Contains("Code"))
                return;

            // The {0} placeholders are not formatted here and go into SequoiaQuery as they are,
            // once per side of the OR.
            var customQuery = "([IsItem] = true AND [IsInList] = true) " +
                              "AND ([Code] Like '%{0}%' OR [Description] Like '%{0}%')";

            m_LookupHandler.HandleLookupWithCustomQuery<ICdsAdditionDeductionLookup>(args.EnteredText, propertyToSet, "Code", "Code",
                                                                                     new SequoiaQuery(customQuery));
        }

        /// <summary>
        /// Left empty because this lookup reads nothing from the header.
        /// </summary>
        public void SetViewObject(CdsWorksheetViewObject viewObject)
        {
        }
    }
}
