/*
 * Lets a command look up a country for the dispatch country of whichever goods item is selected in
 * the declaration's item grid. The target item is fetched anew on each execution rather than
 * stored, so a change of selection is followed. SetViewObject must run before the command does.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ItemDispatchCountryLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsDeclarationViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public ItemDispatchCountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;

            CreateCommands(commandFactory);
        }

        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // This is null when there is no binding source, no current row, or a current row that
            // is not a CdsDeclarationItemViewObject. In each of those cases nothing is looked up.
            var currentItem = m_ViewObject.DeclarationItemsBindingSource?.Current as CdsDeclarationItemViewObject;

            if (currentItem == null)
            {
                return;
            }

            // "DispatchCountry" and "IsoCode" are plain strings, so the compiler does not track
            // renames of those properties.
            m_LookupHandler.HandleLookup<ICountryLookup>(filter,
                currentItem,
                "DispatchCountry",
                "IsoCode",
                null,
                null,
                false);
        }
    }
}
