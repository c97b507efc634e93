/*
 * Handles the account lookup on the worksheet header. The constructor wraps HandleLookup in a
 * string-typed delegate command. When the command runs, the typed filter is passed to the lookup
 * handler together with the header view object that SetViewObject last stored. SetViewObject must
 * therefore run before the command fires.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using Client.Infrastructure.Lookup;
    using Common.Domain.Entities.Lookup;
    using Composite.WinForms.Events;
    using Interface.Services;
    using ViewObjects;

    public class AccountLookupBehaviour : ILookupBehaviour<CdsWorksheetViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Stays null until SetViewObject is called, and is passed as is to the handler on each
        /// lookup.
        /// </summary>
        private CdsWorksheetViewObject m_HeaderViewObject;

        public AccountLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            LookupCommand = commandFactory.CreateDelegateCommand<string>(HandleLookup);
        }

        public ICommand LookupCommand { get; set; }

        private void HandleLookup(string filter)
        {
            // The field arguments "Supplier" and "self" are fixed here, so only the filter text
            // varies between calls.
            m_LookupHandler.HandleLookup<IAccountLookup>(filter, m_HeaderViewObject, "Supplier", "self");
        }

        public void SetViewObject(CdsWorksheetViewObject headerViewObject)
        {
            m_HeaderViewObject = headerViewObject;
        }
    }
}
